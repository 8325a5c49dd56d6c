/*
 * Stand-in for Windows' user32.dll, for running NumBlock under Mono on X11.
 * Only keybd_event, for the NumLock key that NativeMethods sends: the key press or
 * release goes to the X display named by $DISPLAY through the XTest extension.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define VK_NUMLOCK 0x90
#define KEYEVENTF_KEYUP 0x0002

static Display *display;

void keybd_event(unsigned char virtualKey, unsigned char scanCode, unsigned int flags, void *extraInfo)
{
	if (virtualKey != VK_NUMLOCK)
		return;
	if (display == 0 && (display = XOpenDisplay(0)) == 0)
		return;
	XTestFakeKeyEvent(display, XKeysymToKeycode(display, XK_Num_Lock), !(flags & KEYEVENTF_KEYUP), CurrentTime);
	XSync(display, False);
}
