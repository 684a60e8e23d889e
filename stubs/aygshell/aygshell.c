/*
 * Stand-in for the device shell's tap-and-hold recognizer, SHRecognizeGesture in aygshell.dll.
 * It waits about half a second after the press and answers GN_CONTEXTMENU when the left mouse
 * button is still down then (read with XQueryPointer on $DISPLAY), else 0.
 * Built with: gcc -shared -fPIC -o libaygshell.so aygshell.c -lX11
 */
#include <X11/Xlib.h>
#include <unistd.h>

#define GN_CONTEXTMENU 1000

typedef struct
{
    int cbSize;
    void *hwndClient;
    int x;
    int y;
    int dwFlags;
} SHRGINFO;

static int left_button_down(Display *display)
{
    Window root, child;
    int root_x, root_y, win_x, win_y;
    unsigned int mask = 0;
    XQueryPointer(display, DefaultRootWindow(display), &root, &child, &root_x, &root_y, &win_x, &win_y, &mask);
    return (mask & Button1Mask) != 0;
}

int SHRecognizeGesture(SHRGINFO *info)
{
    Display *display = XOpenDisplay(NULL);
    int held = 1;
    int i;
    (void)info;
    if (display == NULL)
    {
        return 0;
    }
    /* Poll every 50 ms so that an early release ends the wait at once. */
    for (i = 0; i < 10 && held; i++)
    {
        usleep(50000);
        held = left_button_down(display);
    }
    XCloseDisplay(display);
    return held ? GN_CONTEXTMENU : 0;
}
