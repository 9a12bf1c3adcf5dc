/*
 * Stand-in for the Windows desktop (user32.dll) on Linux: the five functions the program
 * calls, computed from the X server named by DISPLAY. Mono loads libuser32.so for "user32.dll".
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11 -lXss
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/extensions/scrnsaver.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

/* The clock of Environment.TickCount under Mono: monotonic milliseconds. */
static uint32_t tick_count(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)((uint64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

/* Reads one property of a window; the caller frees the data with XFree. */
static unsigned char *property(Display *dpy, Window w, const char *name, Atom type, unsigned long *count)
{
    Atom actual;
    int format;
    unsigned long after;
    unsigned char *data = NULL;
    if (XGetWindowProperty(dpy, w, XInternAtom(dpy, name, False), 0, 1024, False, type,
                           &actual, &format, count, &after, &data) != Success || *count == 0) {
        if (data) XFree(data);
        return NULL;
    }
    return data;
}

/* The input idle time comes from the XScreenSaver extension. */
int GetLastInputInfo(LASTINPUTINFO *plii)
{
    Display *dpy = XOpenDisplay(NULL);
    int event_base, error_base, ok = 0;
    if (!dpy) return 0;
    if (XScreenSaverQueryExtension(dpy, &event_base, &error_base)) {
        XScreenSaverInfo *info = XScreenSaverAllocInfo();
        if (info && XScreenSaverQueryInfo(dpy, DefaultRootWindow(dpy), info)) {
            plii->dwTime = tick_count() - (uint32_t)info->idle;
            ok = 1;
        }
        if (info) XFree(info);
    }
    XCloseDisplay(dpy);
    return ok;
}

/* The window manager's active window; else the focused window, which under PointerRoot focus
 * is the one below the pointer. A child window stands for its top-level window. */
void *GetForegroundWindow(void)
{
    Display *dpy = XOpenDisplay(NULL);
    unsigned long count = 0;
    Window w = 0, root, parent, child, *children;
    unsigned int n;
    int revert, x, y;
    unsigned int mask;
    if (!dpy) return NULL;
    root = DefaultRootWindow(dpy);
    unsigned char *data = property(dpy, root, "_NET_ACTIVE_WINDOW", XA_WINDOW, &count);
    if (data) {
        w = *(Window *)data;
        XFree(data);
    }
    if (!w) {
        XGetInputFocus(dpy, &w, &revert);
        if (w == PointerRoot) {
            for (w = root; XQueryPointer(dpy, w, &parent, &child, &x, &y, &x, &y, &mask) && child; )
                w = child;
        }
        while (w && w != root && XQueryTree(dpy, w, &root, &parent, &children, &n)) {
            if (children) XFree(children);
            if (parent == root) break;
            w = parent;
        }
        if (w == root || w == None) w = 0;
    }
    XCloseDisplay(dpy);
    return (void *)(uintptr_t)w;
}

/* The title as UTF-16, from _NET_WM_NAME or WM_NAME; returns its length in characters. */
int GetWindowText(void *hwnd, uint16_t *text, int max)
{
    Display *dpy = XOpenDisplay(NULL);
    unsigned long count = 0;
    int n = 0;
    if (!dpy || max <= 0) { if (dpy) XCloseDisplay(dpy); return 0; }
    Window w = (Window)(uintptr_t)hwnd;
    unsigned char *s = property(dpy, w, "_NET_WM_NAME", XInternAtom(dpy, "UTF8_STRING", False), &count);
    if (!s) s = property(dpy, w, "WM_NAME", XA_STRING, &count);
    /* UTF-8 to UTF-16, characters of the Basic Multilingual Plane only */
    for (unsigned long i = 0; s && i < count && n < max - 1; ) {
        unsigned c = s[i];
        int len = c < 0x80 ? 1 : c < 0xE0 ? 2 : c < 0xF0 ? 3 : 4;
        if (len == 2 && i + 1 < count) c = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F);
        else if (len == 3 && i + 2 < count) c = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F);
        else if (len == 4) c = '?';
        text[n++] = (uint16_t)c;
        i += len;
    }
    text[n] = 0;
    if (s) XFree(s);
    XCloseDisplay(dpy);
    return n;
}

/* The process id from _NET_WM_PID; 0 when the window does not tell it. */
uint32_t GetWindowThreadProcessId(void *hwnd, uint32_t *processId)
{
    Display *dpy = XOpenDisplay(NULL);
    unsigned long count = 0;
    uint32_t pid = 0;
    if (dpy) {
        unsigned char *data = property(dpy, (Window)(uintptr_t)hwnd, "_NET_WM_PID", XA_CARDINAL, &count);
        if (data) {
            pid = (uint32_t)*(unsigned long *)data;
            XFree(data);
        }
        XCloseDisplay(dpy);
    }
    if (processId) *processId = pid;
    return pid;
}

int MessageBeep(unsigned int type)
{
    Display *dpy = XOpenDisplay(NULL);
    (void)type;
    if (!dpy) return 0;
    XBell(dpy, 0);
    XFlush(dpy);
    XCloseDisplay(dpy);
    return 1;
}
