using System.Windows.Forms;

namespace StickShift.UI
{
	/// <summary>
	/// Where the tutorial shows its steps.
	/// </summary>
	public interface ITutorialDisplay
	{
		void ShowNextStep(string title, string description);

		void Finish();
	}

	/// <summary>
	/// Walks through the tutorial's steps: a step is done when its key goes down and comes up
	/// again in the sandbox; after the last step the display finishes.
	/// </summary>
	public class TutorialEngine
	{
		private readonly TutorialStep[] steps;
		private readonly ITutorialDisplay display;
		private int current = 0;
		private bool stepKeyDown = false;

		public TutorialEngine(TutorialStep[] steps, ITutorialDisplay display)
		{
			this.steps = steps;
			this.display = display;
			display.ShowNextStep(steps[0].Title, steps[0].Description);
		}

		public void OnKeyDown(KeyEventArgs e)
		{
			if (current < steps.Length && e.KeyCode == steps[current].Key) stepKeyDown = true;
		}

		public void OnKeyUp(KeyEventArgs e)
		{
			if (current >= steps.Length || !stepKeyDown || e.KeyCode != steps[current].Key) return;
			stepKeyDown = false;
			current++;
			if (current < steps.Length)
				display.ShowNextStep(steps[current].Title, steps[current].Description);
			else
				display.Finish();
		}
	}
}
