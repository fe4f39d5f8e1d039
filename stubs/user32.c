/* Stand-in for Windows' user32.dll: the Processor's FindWindow and SendMessage.
   No windows exist on this machine, so no window is ever found and no message is sent. */
#include <stddef.h>

void *FindWindow(const char *className, const char *windowName)
{
	return NULL;
}

void *SendMessage(void *wnd, unsigned int msg, int wParam, int lParam)
{
	return NULL;
}
