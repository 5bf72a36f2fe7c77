using System.Windows.Forms;

/// <summary>
/// What a quick double tap of Caps Lock does.
/// </summary>
public interface IDoubleTapHandler
{
	void HandleDoubleTap();
}

/// <summary>
/// Double tap sends a synthetic Caps Lock press, so the lock still toggles.
/// </summary>
public class ClassicCapsLock : IDoubleTapHandler
{
	public void HandleDoubleTap()
	{
		Logger.Debug("Toggling CapsLock");
		// Caps Lock is sent down and up as an extended key.
		Keyboard.InjectExtendedKeyDown(Keys.Capital);
		Keyboard.InjectExtendedKeyUp(Keys.Capital);
	}
}

public class DisabledCapsLock : IDoubleTapHandler
{
	public void HandleDoubleTap()
	{
		Logger.Debug("Ignoring CapsLock");
	}
}
