using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

class Keyboard
{
	[DllImport("user32.dll")]
	private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);

	[DllImport("user32.dll")]
	static extern short GetKeyState(VirtualKeys nVirtKey);

	private const int KEYEVENTF_EXTENDEDKEY = 1;
	private const int KEYEVENTF_KEYUP = 2;
	private const int KEY_PRESSED = 0x8000;
	private const int KEY_TOGGLED = 0x0001;

	public static void InjectKeyDown(VirtualKeys vk)
	{
		keybd_event((byte)vk, 0x45, 0, 0);
	}

	public static void InjectKeyUp(VirtualKeys vk)
	{
		// 0x45 is always passed as the scan code.
		keybd_event((byte)vk,  0x45, KEYEVENTF_KEYUP, 0);
	}

	public static void InjectKeyDown(Keys key)
	{
		keybd_event((byte)key, 0x45, 0, 0);
	}

	public static void InjectExtendedKeyDown(Keys key)
	{
		keybd_event((byte)key, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
	}

	public static void InjectKeyUp (Keys key)
	{
		keybd_event((byte)key, 0x45, KEYEVENTF_KEYUP, 0);
	}

	public static void InjectExtendedKeyUp(Keys key)
	{
		keybd_event((byte)key, 0x45, KEYEVENTF_KEYUP | KEYEVENTF_EXTENDEDKEY, 0);
	}

	public static bool IsKeyPressed(VirtualKeys vkey)
	{
		// The high bit (0x8000) of GetKeyState means the key is down.
		return Convert.ToBoolean(GetKeyState(vkey) & KEY_PRESSED);
	}

	public static bool IsKeyToggled(VirtualKeys vkey)
	{
		// The low bit means the key's toggle state is on, as for Caps Lock.
		return (GetKeyState(vkey) & KEY_TOGGLED) > 0;
	}
}
