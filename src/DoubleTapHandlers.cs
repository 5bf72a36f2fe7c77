using System.Windows.Forms;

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
