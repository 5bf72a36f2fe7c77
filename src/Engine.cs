using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

/// <summary>
/// Called with true when the clutch engages and with false when it disengages.
/// </summary>
delegate void ClutchStateHandler(bool engaged);

/// <summary>
/// Decides for every key event from the hook whether it is consumed (true) or let through.
/// </summary>
interface IEngine
{
	event ClutchStateHandler ClutchState;

	bool HandleKeyDown(Keys key);

	bool HandleKeyUp(Keys key);

	bool ClutchEngaged { get; }

	void Reset();
}

/// <summary>
/// Only tracks the clutch and double tap; no mapped actions ever fire.
/// </summary>
class MutedEngine : IEngine
{
	private readonly uint DoubleTapTime;
	private Stopwatch LastClutched = new Stopwatch();
	private bool      Clutching    = false;

	public MutedEngine(uint DoubleTapTime)
	{
		this.DoubleTapTime = DoubleTapTime;
	}

	public event ClutchStateHandler ClutchState;

	public bool HandleKeyDown(Keys key)
	{
		if (!Clutching)
		{
			if (key == Keys.Capital)
			{
				EngageClutch();
			}
		}
		return Clutching && key != Keys.Capital;
	}

	public bool HandleKeyUp(Keys key)
	{
		if (Clutching)
		{
			if (key == Keys.Capital)
			{
				bool doubleTap = LastClutched.IsRunning && LastClutched.ElapsedMilliseconds <= DoubleTapTime;
				// A restart on every release means any two releases within DoubleTapTime count as
				// a double tap.
				LastClutched.Restart(); // assume that we only have one clutch available
				if (doubleTap)
				{
					DoubleTap();
				}
				DisengageClutch();
			}
		}
		return Clutching && key != Keys.Capital;
	}

	public bool ClutchEngaged
	{
		get { return Clutching; }
	}

	public void Reset()
	{
		if (Keyboard.IsKeyPressed(VirtualKeys.CapsLock)) EngageClutch();
	}

	private void EngageClutch()
	{
		Clutching = true;
		// Inform anyone that might be interested
		if (ClutchState != null) ClutchState(Clutching);
	}

	private void DisengageClutch()
	{
		Clutching = false;
		// Inform anyone that might be interested
		if (ClutchState != null) ClutchState(Clutching);
	}

	private void DoubleTap()
	{
		Logger.Debug("Toggling CapsLock");
		Keyboard.InjectExtendedKeyDown(Keys.Capital);
		Keyboard.InjectExtendedKeyUp(Keys.Capital);
	}
}

/// <summary>
/// Main engine: runs mapped actions while Caps Lock is held and suppresses the original keys.
/// </summary>
class Engine : IEngine
{
	public event ClutchStateHandler ClutchState;
	private Stopwatch LastClutched           = new Stopwatch();
	private bool      Clutching              = false;
	private bool      Injecting              = false;
	private bool      ActionWhileClutching   = false;
	private HashSet<Keys> Pressed            = new HashSet<Keys>();

	private readonly Dictionary<Keys,IAction> Mappings;
	private readonly uint DoubleTapTime;
	private readonly IDoubleTapHandler DoubleTapHandler;

	public Engine(Dictionary<Keys,IAction> mappings, uint DoubleTapTime, IDoubleTapHandler DoubleTapHandler)
	{ Mappings = mappings; this.DoubleTapTime = DoubleTapTime; this.DoubleTapHandler = DoubleTapHandler; }

	public bool HandleKeyDown (Keys key)
	{
		// Keys this process injects pass through the hook too; the flag stops them re-triggering
		// mappings and lets them through.
		if (!Injecting)
		{
			if (!Clutching)
			{
				if (key == Keys.Capital)
				{
					EngageClutch();
					Logger.Debug("ENGAGED");
				}
			}

			if (Clutching)
			{
				if (Mappings.ContainsKey(key))
				{
					Injecting = true;
					Mappings[key].OnDown();
					// Kept so that releasing Caps Lock can release every action still held down.
					Pressed.Add(key);
					// Any mapped use marks this hold as not a tap, which blocks a double tap from
					// starting.
					ActionWhileClutching = true;
					Injecting = false;
				}
			}
		}
		Logger.Debug("\u0019 "
			+ key.ToString ().PadRight (15)
			+ " " + (Clutching  ? "C" : "-")
			+ " " + (Injecting  ? "I" : "-")
			+ " " + (ShouldConsume(key) ? "X" : "-")
		);
		return ShouldConsume(key);
	}

	public bool HandleKeyUp(Keys key)
	{
		if (!Injecting)
		{
			if (Clutching && key == Keys.Capital)
			{
				// A double tap needs two holds with no mapped action, released within
				// DoubleTapTime milliseconds of each other.
				bool doubleTap = LastClutched.IsRunning && LastClutched.ElapsedMilliseconds <= DoubleTapTime;
				if (doubleTap)
				{
					// Reset after a double tap so a third tap starts a new pair instead of
					// toggling again.
					LastClutched.Reset();
					DoubleTap();
				} else if (!ActionWhileClutching)
				{
					LastClutched.Restart();
				}
				DisengageClutch();
			} else
			{
				// Any other key release breaks a tap pair in progress.
				LastClutched.Reset();
			}

			if (Clutching)
			{
				if (Mappings.ContainsKey(key))
				{
					Injecting            = true;
					Mappings[key].OnUp();
					Pressed.Remove(key);
					ActionWhileClutching = true;
					Injecting            = false;
				}
			}
		}
		Logger.Debug("\u0018 "
				+ key.ToString().PadRight(15)
				+ " " + (Clutching  ? "C" : "-")
				+ " " + (Injecting  ? "I" : "-")
				+ " " + (ShouldConsume(key)  ? "X" : "-")
		);
		return ShouldConsume(key);
	}

	private bool ShouldConsume(Keys key)
	{
		// Caps Lock itself is always swallowed so the system never toggles it, except when it
		// comes from our own injection.
		return !Injecting && (Clutching || key == Keys.Capital);
	}

	private void EngageClutch()
	{
		Clutching = true;
		ActionWhileClutching = false;
		if (ClutchState != null) ClutchState(Clutching);
	}

	private void DisengageClutch()
	{
		Logger.Debug("DISENGAGING...");
		Injecting = true;
		// Every still-pressed action is released so modifiers such as Shift are not left held
		// down.
		foreach (Keys key in Pressed)
		{ Mappings[key].OnUp(); Logger.Debug(" \u0018 " + key); }
		Pressed.Clear();
		Injecting = false;
		Clutching = false;
		ActionWhileClutching = false;
		if (ClutchState != null) ClutchState(Clutching);
		Logger.Debug("DISENGAGED");
	}

	public void Reset()
	{
		Logger.Info("Reset");
		Injecting = false;
		// Re-syncs with the physical key, for example after the hook is installed while Caps Lock
		// is already down.
		if (Keyboard.IsKeyPressed(VirtualKeys.CapsLock))
		{
			Logger.Info("Engaging Clutch");
			EngageClutch();
		}
	}

	private void DoubleTap()
	{
		Injecting = true;
		DoubleTapHandler.HandleDoubleTap();
		Injecting = false;
	}

	public bool ClutchEngaged
	{
		get { return Clutching; }
	}
}
