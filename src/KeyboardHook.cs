using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Low-level keyboard hook: hands every key event to the engine and swallows what it consumes.
/// </summary>
class KeyboardHook
{
	private const int WH_KEYBOARD_LL = 13;
	private const int WM_KEYDOWN     = 0x0100;
	private const int WM_KEYUP       = 0x0101;
	private const int WM_SYSKEYDOWN  = 0x0104;
	private const int WM_SYSKEYUP    = 0x0105;

	private delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

	[DllImport("user32.dll")]
	private static extern IntPtr SetWindowsHookEx(int idHook, LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);

	[DllImport("user32.dll")]
	private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

	private static IEngine engine;
	private static IntPtr hook;

	/// <summary>
	/// Kept in a field so that the delegate Windows calls is never collected.
	/// </summary>
	private static readonly LowLevelKeyboardProc callback = HookCallback;

	public static void Install(IEngine engine)
	{
		KeyboardHook.engine = engine;
		hook = SetWindowsHookEx(WH_KEYBOARD_LL, callback, Marshal.GetHINSTANCE(typeof(KeyboardHook).Module), 0);
	}

	private static IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
	{
		if (nCode >= 0)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// vkCode is the first field of the KBDLLHOOKSTRUCT.
			Keys key = (Keys)Marshal.ReadInt32(lParam);
			int message = wParam.ToInt32();
			bool consumed = false;
			if (message == WM_KEYDOWN || message == WM_SYSKEYDOWN) consumed = engine.HandleKeyDown(key);
			else if (message == WM_KEYUP || message == WM_SYSKEYUP) consumed = engine.HandleKeyUp(key);
			Diagnostics.Record(watch.ElapsedMilliseconds);
			if (consumed) return (IntPtr)1;
		}
		return CallNextHookEx(hook, nCode, wParam, lParam);
	}
}
