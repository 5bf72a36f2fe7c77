/*
 * Stand-in for user32.dll's keyboard functions, for running the program and its tests on Linux.
 * Mono loads it for "user32.dll" when LD_LIBRARY_PATH points at this folder.
 *
 * The keyboard is standard input: one key event a line, "down VK" or "up VK", VK a Windows
 * virtual-key code such as 0x14 (Caps Lock). Each event goes to the low-level keyboard hook;
 * what the hook lets through reaches the applications, which here means it is printed:
 * "down 0x4A", or "injected down 0x28" for an event that keybd_event sent.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101
#define LLKHF_INJECTED 0x10
#define LLKHF_UP 0x80
#define KEYEVENTF_KEYUP 2

typedef intptr_t (*HOOKPROC)(int nCode, uintptr_t wParam, intptr_t lParam);

typedef struct {
	uint32_t vkCode;
	uint32_t scanCode;
	uint32_t flags;
	uint32_t time;
	uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

static HOOKPROC hook;
static unsigned char held[256];

/* Hands one key event to the hook and prints it when the hook lets it through. */
static void send_key(unsigned char vk, int up, int injected)
{
	KBDLLHOOKSTRUCT info = {vk, 0, (injected ? LLKHF_INJECTED : 0) | (up ? LLKHF_UP : 0), 0, 0};
	held[vk] = !up;
	if (hook && hook(0, up ? WM_KEYUP : WM_KEYDOWN, (intptr_t)&info) != 0) return;
	printf("%s%s 0x%02X\n", injected ? "injected " : "", up ? "up" : "down", vk);
	fflush(stdout);
}

static void *read_keyboard(void *unused)
{
	char line[64], action[16];
	unsigned int vk;
	while (fgets(line, sizeof line, stdin)) {
		if (sscanf(line, "%15s %i", action, &vk) == 2 && vk < 256)
			send_key(vk, strcmp(action, "up") == 0, 0);
	}
	return NULL;
}

void *SetWindowsHookEx(int idHook, HOOKPROC lpfn, void *hmod, uint32_t dwThreadId)
{
	pthread_t reader;
	hook = lpfn;
	pthread_create(&reader, NULL, read_keyboard, NULL);
	return (void *)&hook;
}

intptr_t CallNextHookEx(void *hhk, int nCode, uintptr_t wParam, intptr_t lParam)
{
	return 0;
}

void keybd_event(unsigned char bVk, unsigned char bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
	send_key(bVk, (dwFlags & KEYEVENTF_KEYUP) != 0, 1);
}

short GetKeyState(int nVirtKey)
{
	return held[nVirtKey & 0xFF] ? (short)0x8000 : 0;
}
