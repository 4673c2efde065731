/*
 * Stand-in for the few Windows user32/gdi32 calls the program makes (CPITGlobal.ScaleX/ScaleY,
 * Win32.AnimateWindow), which Mono on Linux does not have. Built as libwinapi.so and reached
 * through Mono dllmap entries in ~/.mono/config (see README). The screen is a plain 1920x1080
 * display at 96 dpi, so the desktop and logical sizes are equal and the scale is 1.
 */

#define HORZRES 8
#define VERTRES 10
#define LOGPIXELSX 88
#define LOGPIXELSY 90
#define DESKTOPVERTRES 117
#define DESKTOPHORZRES 118

/* user32: a device context of the screen; any non-zero handle serves, nothing is drawn on it. */
void *GetDC(void *hwnd)
{
    (void)hwnd;
    return (void *)1;
}

/* user32: releasing a screen DC always succeeds. */
int ReleaseDC(void *hwnd, void *hdc)
{
    (void)hwnd;
    (void)hdc;
    return 1;
}

/* gdi32: device capabilities of the screen. */
int GetDeviceCaps(void *hdc, int index)
{
    (void)hdc;
    switch (index)
    {
    case LOGPIXELSX:
    case LOGPIXELSY:
        return 96;
    case HORZRES:
    case DESKTOPHORZRES:
        return 1920;
    case VERTRES:
    case DESKTOPVERTRES:
        return 1080;
    default:
        return 0;
    }
}

/* user32: the window is shown at once without animation; the call reports success. */
int AnimateWindow(void *hwnd, int time, int flags)
{
    (void)hwnd;
    (void)time;
    (void)flags;
    return 1;
}
