/// <summary>
/// Windows virtual-key codes, as keybd_event and GetKeyState take them.
/// </summary>
enum VirtualKeys
{
	Back         = 0x08,
	Tab          = 0x09,
	Return       = 0x0D,
	/// <summary>
	/// These generic codes cover both the left and right keys. Menu is Alt.
	/// </summary>
	Shift        = 0x10,
	Control      = 0x11,
	Menu         = 0x12,
	CapsLock     = 0x14,
	Escape       = 0x1B,
	Space        = 0x20,
	Prior        = 0x21,
	Next         = 0x22,
	End          = 0x23,
	Home         = 0x24,
	Left         = 0x25,
	Up           = 0x26,
	Right        = 0x27,
	Down         = 0x28,
	Delete       = 0x2E,
	/// <summary>
	/// Letter codes equal their uppercase ASCII values, so A is 0x41 (65).
	/// </summary>
	A            = 0x41,
	C            = 0x43,
	V            = 0x56,
	X            = 0x58,
	Y            = 0x59,
	Z            = 0x5A,
	LeftWindows  = 0x5B,
	RightWindows = 0x5C,
	Application  = 0x5D,
}
