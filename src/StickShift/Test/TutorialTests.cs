using System.Collections.Generic;
using System.Windows.Forms;
using NUnit.Framework;
using StickShift.UI;

namespace StickShift.Test
{
	/// <summary>
	/// Records what the tutorial shows, one entry a call.
	/// </summary>
	public class RecordingDisplay : ITutorialDisplay
	{
		public List<string> Shown = new List<string>();
		public void ShowNextStep(string title, string description) { Shown.Add(title); }
		public void Finish() { Shown.Add("finish"); }
	}

	[TestFixture]
	public class TutorialTests
	{
		/// <summary>
		/// A step advances only on a full press, so send key-down and then key-up.
		/// </summary>
		private static void Press(TutorialEngine engine, Keys key)
		{
			engine.OnKeyDown(new KeyEventArgs(key));
			engine.OnKeyUp(new KeyEventArgs(key));
		}

		[Test]
		public void StepsAdvanceOnTheirKeyAndFinishOnce()
		{
			RecordingDisplay display = new RecordingDisplay();
			TutorialEngine engine = new TutorialEngine(FirstRunTutorialSteps.STEPS, display);
			// The constructor shows the first step right away.
			CollectionAssert.AreEqual(new[] {"Move down"}, display.Shown);

			// A key that does not belong to the current step leaves the tutorial where it is.
			Press(engine, Keys.Up);
			CollectionAssert.AreEqual(new[] {"Move down"}, display.Shown);

			foreach (Keys key in new[] {Keys.Down, Keys.Up, Keys.Left, Keys.Right, Keys.Right})
				Press(engine, key);
			// The second Right comes after the last step and adds nothing. Finish is recorded
			// once.
			CollectionAssert.AreEqual(new[] {"Move down", "Move up", "Move left", "Move right", "finish"}, display.Shown);
		}
	}
}
