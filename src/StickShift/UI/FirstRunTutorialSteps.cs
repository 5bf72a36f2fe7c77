using System.Windows.Forms;

namespace StickShift.UI
{
	/// <summary>
	/// One tutorial step: what to do, and the key the sandbox receives once it is done.
	/// </summary>
	public class TutorialStep
	{
		public readonly string Title;
		public readonly string Description;
		public readonly Keys Key;

		public TutorialStep(string title, string description, Keys key)
		{
			Title = title;
			Description = description;
			Key = key;
		}
	}

	/// <summary>
	/// The basic movement that the tutorial page pictures: the arrow keys under the right hand.
	/// </summary>
	public static class FirstRunTutorialSteps
	{
		public static readonly TutorialStep[] STEPS =
		{
			new TutorialStep("Move down", "Hold Caps Lock and press J to move the cursor down a line.", Keys.Down),
			new TutorialStep("Move up", "Hold Caps Lock and press K to move the cursor up a line.", Keys.Up),
			new TutorialStep("Move left", "Hold Caps Lock and press H to move the cursor one character left.", Keys.Left),
			new TutorialStep("Move right", "Hold Caps Lock and press L to move the cursor one character right.", Keys.Right),
		};
	}
}
