/* Stand-in for Windows' user32.dll: there is no Windows window manager here to drag the
   window, so each call is reported, with its arguments, on standard error. */
#include <stdio.h>

int ReleaseCapture(void)
{
    fprintf(stderr, "user32: ReleaseCapture()\n");
    return 1;
}

int SendMessage(void *hWnd, int wMsg, int wParam, int lParam)
{
    fprintf(stderr, "user32: SendMessage(%p, 0x%x, 0x%x, %d)\n", hWnd, wMsg, wParam, lParam);
    return 0;
}
