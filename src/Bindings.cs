using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Static key table used while the Caps Lock clutch is held; each physical key maps to the action
/// it fires.
/// </summary>
class Bindings
{
	/// <summary>
	/// Shared by every buffer created here, so selecting one buffer deactivates whichever one was
	/// active before.
	/// </summary>
	private static BufferManager buffers = new BufferManager();

	/// <summary>
	/// Each key may appear only once, because a duplicate key makes the collection initializer
	/// throw when the class is first used.
	/// </summary>
	public static Dictionary<Keys,IAction> Mappings = new Dictionary<Keys,IAction>
	{
		{Keys.F1, new ShowCheatSheet()},

		// Arrows
		{Keys.J, kb.stroke("Down Arrow",   VirtualKeys.Down)},
		{Keys.K, kb.stroke("Up Arrow",     VirtualKeys.Up)},
		{Keys.H, kb.stroke("Left Arrow",   VirtualKeys.Left)},
		{Keys.L, kb.stroke("Right Arrow",  VirtualKeys.Right)},

		{Keys.I, kb.stroke("Home", VirtualKeys.Home)},
		{Keys.U, kb.stroke("End",  VirtualKeys.End)},

		{Keys.Y, kb.stroke("Backspace", VirtualKeys.Back)},
		{Keys.O, kb.stroke("Delete",    VirtualKeys.Delete)},

		{Keys.N, kb.chord("Previous Word", VirtualKeys.Control, VirtualKeys.Left)},
		{Keys.OemPeriod, kb.chord("Next Word", VirtualKeys.Control, VirtualKeys.Right)},
		// Modifiers
		{Keys.A, kb.stroke    ("Application Menu", VirtualKeys.Application)},
		{Keys.S, kb.stroke    ("Control", VirtualKeys.Control)},
		{Keys.D, kb.stroke    ("Shift",   VirtualKeys.Shift)},
		{Keys.F, kb.stroke    ("Alt",     VirtualKeys.Menu)},
		{Keys.G, kb.stroke    ("Windows", VirtualKeys.LeftWindows)},

		{Keys.C, kb.chord     ("Copy",  VirtualKeys.Control, VirtualKeys.C)},
		{Keys.X, kb.chord     ("Cut",   VirtualKeys.Control, VirtualKeys.X)},
		{Keys.V, kb.chord     ("Paste", VirtualKeys.Control, VirtualKeys.V)},
		{Keys.Z, kb.chord     ("Undo",  VirtualKeys.Control, VirtualKeys.Z)},
		{Keys.B, kb.chord     ("Redo",  VirtualKeys.Control, VirtualKeys.Y)},

		{Keys.OemSemicolon, kb.stroke("Tab", VirtualKeys.Tab)},

		{Keys.Q, kb.seq("Delete current line",
			kb.stroke(VirtualKeys.End),           //go to end of line
			kb.chord(VirtualKeys.Shift, VirtualKeys.Up),   //highlight previous line
			kb.chord(VirtualKeys.Shift, VirtualKeys.End),  //highlight to end of line
			kb.stroke(VirtualKeys.Back),          // delete
			kb.stroke(VirtualKeys.Down),          // go down one line (which is actually the next line)
			kb.stroke(VirtualKeys.Home)           // go to beginning of line
		)},

		{Keys.W, kb.seq("Cut current line into clipboard",
			kb.stroke(VirtualKeys.End),
			kb.chord(VirtualKeys.Shift, VirtualKeys.Up),
			kb.chord(VirtualKeys.Shift, VirtualKeys.End),
			kb.chord(VirtualKeys.Control, VirtualKeys.X) // cut
		)},

		{Keys.E, kb.seq("Copy current line to clipboard",
			kb.stroke(VirtualKeys.End),
			kb.chord(VirtualKeys.Shift, VirtualKeys.Up),
			kb.chord(VirtualKeys.Shift, VirtualKeys.End),
			kb.chord(VirtualKeys.Control, VirtualKeys.C), // copy
			kb.stroke(VirtualKeys.Home),
			kb.stroke(VirtualKeys.Down)
		)},

		{Keys.T, kb.seq("Delete all text",
			kb.chord(VirtualKeys.Control, VirtualKeys.A), // select all
			kb.stroke(VirtualKeys.Delete)                 // delete it!
		)},

		// Passthroughs
		{Keys.Prior,  kb.pass("Page Up",      VirtualKeys.Prior)},
		{Keys.Next,   kb.pass("Page Down",    VirtualKeys.Next)},
		{Keys.Home,   kb.pass("Home",         VirtualKeys.Home)},
		{Keys.End,    kb.pass("End",          VirtualKeys.End)},
		{Keys.Escape, kb.pass("Escape",       VirtualKeys.Escape)},
		{Keys.Return, kb.pass("Return",       VirtualKeys.Return)},
		{Keys.Space,  kb.pass("Space",        VirtualKeys.Space)},

		// Control keys
		{Keys.LShiftKey,   kb.pass("Shift",   VirtualKeys.Shift)},
		{Keys.LControlKey, kb.pass("Control", VirtualKeys.Control)},
		{Keys.LMenu,       kb.pass("Alt",     VirtualKeys.Menu)},
		{Keys.LWin,        kb.pass("Windows", VirtualKeys.LeftWindows)},
		{Keys.RShiftKey,   kb.pass("Shift",   VirtualKeys.Shift)},
		{Keys.RControlKey, kb.pass("Control", VirtualKeys.Control)},
		{Keys.RMenu,       kb.pass("Alt",     VirtualKeys.Menu)},
		{Keys.RWin,        kb.pass("Windows", VirtualKeys.RightWindows)},

		{Keys.Apps, kb.pass("Apps", VirtualKeys.Application)},

		// Clipboard buffers
		{Keys.D1, buffers.newBuffer("1")},
		{Keys.D2, buffers.newBuffer("2")},
		{Keys.D3, buffers.newBuffer("3")},
		{Keys.D4, buffers.newBuffer("4")},
		{Keys.D5, buffers.newBuffer("5")},
		{Keys.D6, buffers.newBuffer("6")},
		{Keys.D7, buffers.newBuffer("7")},
		{Keys.D8, buffers.newBuffer("8")},
		{Keys.D9, buffers.newBuffer("9")},
	};
}
