using System;
using System.Configuration;
using System.Windows.Forms;
using StickShift.UI;

/// <summary>
/// Starts the program: picks the engine, installs the keyboard hook and shows the tutorial.
/// </summary>
class Program
{
	[STAThread]
	static void Main()
	{
		Diagnostics.Start();
		StateSection state = (StateSection)ConfigurationManager.GetSection("state");
		IDoubleTapHandler doubleTapHandler = state.Sticky ? (IDoubleTapHandler)new ClassicCapsLock() : new DisabledCapsLock();
		uint doubleTapTime = (uint)SystemInformation.DoubleClickTime;
		// An expired trial still tracks the clutch but fires no mapped action.
		IEngine engine = Config.Product.Expired
			? (IEngine)new MutedEngine(doubleTapTime)
			: new Engine(Bindings.Mappings, doubleTapTime, doubleTapHandler);
		KeyboardHook.Install(engine);
		engine.Reset();
		new TutorialForm().Show();
		// Runs on after the tutorial is closed, so the hook keeps working.
		Application.Run();
	}
}
