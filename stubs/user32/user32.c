/*
 * Stand-in for Windows' user32 under Mono and X11. It offers only the calls that the program and
 * the helper stand-in make, on the X display that Mono uses. A window handle is Mono's handle: a
 * form's Handle is the X window under its titled top-level X window, which under a window manager
 * is the client window it marks with WM_STATE inside its frame. Messages are delivered as
 * Mono's own posted messages (a _SWF_PostMessageAtom ClientMessage), so they reach WndProc and the
 * message filters. WM_COPYDATA data travels through shared memory that every process loading this
 * library maps at one fixed address below 0x80000000, because values cross X as 32 bits.
 * Built with: gcc -shared -fPIC -O2 -o libuser32.so user32.c -lX11 -lpthread
 */
#define _GNU_SOURCE
#include <X11/Xatom.h>
#include <X11/Xlib.h>
#include <X11/Xlibint.h>
#include <X11/keysym.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

#define WM_COPYDATA 0x4A
#define WM_HOTKEY 0x0312
#define MOD_ALT 0x1
#define MOD_CONTROL 0x2
#define MOD_SHIFT 0x4
#define MOD_WIN 0x8

#define SHM_ADDR ((void *)0x6e000000)
#define SLOTS 16
#define SLOT_SIZE 8192
#define MAX_HOTKEYS 32

typedef intptr_t HWND;

typedef struct {
    uintptr_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

typedef struct {
    COPYDATASTRUCT cds;
    char data[SLOT_SIZE - sizeof(COPYDATASTRUCT)];
} slot_t;

typedef struct {
    unsigned int next;
    slot_t slots[SLOTS];
} ring_t;

typedef struct {
    HWND hwnd;
    int id;
    KeyCode code;
    unsigned int mods;
} hotkey_t;

static ring_t *ring;
static Display *dpy;
static pthread_mutex_t dpy_lock = PTHREAD_MUTEX_INITIALIZER;
static Display *hk_dpy;
static pthread_mutex_t hk_lock = PTHREAD_MUTEX_INITIALIZER;
static hotkey_t hotkeys[MAX_HOTKEYS];
static int hotkey_count;
static int (*previous_handler)(Display *, XErrorEvent *);
static volatile int x_error;

/* Maps the shared ring of WM_COPYDATA slots when the library is loaded. */
__attribute__((constructor)) static void map_ring(void)
{
    char name[64];
    snprintf(name, sizeof name, "/user32-stand-in-%d", (int)getuid());
    int fd = shm_open(name, O_RDWR | O_CREAT, 0600);
    if (fd < 0)
        return;
    if (ftruncate(fd, sizeof(ring_t)) == 0) {
        void *p = mmap(SHM_ADDR, sizeof(ring_t), PROT_READ | PROT_WRITE, MAP_SHARED | MAP_FIXED_NOREPLACE, fd, 0);
        if (p == SHM_ADDR)
            ring = p;
        else if (p != MAP_FAILED)
            munmap(p, sizeof(ring_t));
    }
    close(fd);
}

/* Errors on this library's connections (windows that are gone) are recorded, never fatal. */
static int trap_error(Display *d, XErrorEvent *e)
{
    if (d == dpy || d == hk_dpy) {
        x_error = e->error_code;
        return 0;
    }
    return previous_handler ? previous_handler(d, e) : 0;
}

static Display *open_display(void)
{
    Display *d = XOpenDisplay(NULL);
    if (d && !previous_handler)
        previous_handler = XSetErrorHandler(trap_error);
    return d;
}

/* Takes the lock of the shared connection, opening it on first use; NULL without a display. */
static Display *lock_display(void)
{
    pthread_mutex_lock(&dpy_lock);
    if (!dpy)
        dpy = open_display();
    if (!dpy)
        pthread_mutex_unlock(&dpy_lock);
    return dpy;
}

static Window parent_of(Display *d, Window w)
{
    Window root, parent, *children = NULL;
    unsigned int n;
    if (!XQueryTree(d, w, &root, &parent, &children, &n))
        return None;
    if (children)
        XFree(children);
    return parent;
}

/* The handle of a top-level X window: its first child (Mono's client window), else itself. */
static Window handle_of(Display *d, Window top)
{
    Window root, parent, *children = NULL, handle = top;
    unsigned int n;
    if (XQueryTree(d, top, &root, &parent, &children, &n) && n > 0)
        handle = children[0];
    if (children)
        XFree(children);
    return handle;
}

/* Whether a window manager marks the X window as a client window of its own (WM_STATE). */
static int has_wm_state(Display *d, Window w)
{
    Atom type = None;
    int format;
    unsigned long n, after;
    unsigned char *data = NULL;
    XGetWindowProperty(d, w, XInternAtom(d, "WM_STATE", False), 0, 0, False, AnyPropertyType, &type, &format, &n,
                       &after, &data);
    if (data)
        XFree(data);
    return type != None;
}

/*
 * The client window under a child of the root (a window manager's frame), else None. It lies at
 * most two levels below the frame (a wrapper between them), so the search goes no deeper than that
 * and does not walk through all of a form's windows when there is no window manager.
 */
static Window client_in(Display *d, Window w, int depth)
{
    Window root, parent, *children = NULL, found = has_wm_state(d, w) ? w : None;
    unsigned int n = 0;
    if (!found && depth > 0 && XQueryTree(d, w, &root, &parent, &children, &n)) {
        for (unsigned int i = 0; i < n && !found; i++)
            found = client_in(d, children[i], depth - 1);
    }
    if (children)
        XFree(children);
    return found;
}

/* The top-level window of a child of the root: its client window, else (no window manager) itself. */
static Window top_of(Display *d, Window w)
{
    Window client = client_in(d, w, 2);
    return client ? client : w;
}

static int post(Display *d, HWND hwnd, long msg, long wParam, long lParam)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = d;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wParam;
    ev.xclient.data.l[3] = lParam;
    x_error = 0;
    Status sent = XSendEvent(d, (Window)hwnd, False, 0, &ev);
    XSync(d, False);
    return sent && !x_error;
}

int PostMessage(HWND hwnd, int msg, unsigned int wParam, unsigned int lParam)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    int ok = post(d, hwnd, msg, (int)wParam, (int)lParam);
    pthread_mutex_unlock(&dpy_lock);
    return ok;
}

/* Posts rather than waits; WM_COPYDATA's data is copied into the shared ring first. */
intptr_t SendMessage(HWND hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    if (msg == WM_COPYDATA) {
        const COPYDATASTRUCT *cds = (const COPYDATASTRUCT *)lParam;
        if (!ring || !cds || cds->cbData > sizeof ring->slots[0].data)
            return 0;
        slot_t *slot = &ring->slots[__atomic_fetch_add(&ring->next, 1, __ATOMIC_SEQ_CST) % SLOTS];
        memcpy(slot->data, cds->lpData, cds->cbData);
        slot->cds.dwData = cds->dwData;
        slot->cds.cbData = cds->cbData;
        slot->cds.lpData = slot->data;
        lParam = (intptr_t)&slot->cds;
    }
    Display *d = lock_display();
    if (!d)
        return 0;
    int ok = post(d, hwnd, msg, (long)wParam, (long)lParam);
    pthread_mutex_unlock(&dpy_lock);
    return ok;
}

/* Copies the top-level windows into a new array; the caller frees it. */
static Window *top_levels(Display *d, unsigned int *count)
{
    Window root, parent, *children = NULL;
    *count = 0;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, count))
        return NULL;
    Window *tops = malloc((*count + 1) * sizeof(Window));
    for (unsigned int i = 0; i < *count; i++)
        tops[i] = top_of(d, children[i]);
    if (children)
        XFree(children);
    return tops;
}

int EnumWindows(int (*callback)(HWND, intptr_t), intptr_t lParam)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    unsigned int count;
    Window *handles = top_levels(d, &count);
    for (unsigned int i = 0; i < count; i++)
        handles[i] = handle_of(d, handles[i]);
    pthread_mutex_unlock(&dpy_lock);
    for (unsigned int i = 0; i < count; i++) {
        if (!callback((HWND)handles[i], lParam))
            break;
    }
    free(handles);
    return 1;
}

/* The title of a top-level X window in UTF-8 (_NET_WM_NAME, else WM_NAME); free with XFree. */
static char *title_of(Display *d, Window w)
{
    Atom type;
    int format;
    unsigned long n, after;
    unsigned char *text = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False,
                           XInternAtom(d, "UTF8_STRING", False), &type, &format, &n, &after, &text) == Success && text)
        return (char *)text;
    char *name = NULL;
    XFetchName(d, w, &name);
    return name;
}

HWND FindWindow(const char *className, const char *title)
{
    (void)className;
    Display *d = lock_display();
    if (!d)
        return 0;
    Window *tops = NULL, found = 0;
    unsigned int n = 0;
    x_error = 0;
    if (title && (tops = top_levels(d, &n))) {
        for (unsigned int i = 0; i < n && !found; i++) {
            char *name = title_of(d, tops[i]);
            if (name && strcmp(name, title) == 0)
                found = handle_of(d, tops[i]);
            if (name)
                XFree(name);
        }
    }
    free(tops);
    pthread_mutex_unlock(&dpy_lock);
    return (HWND)found;
}

/*
 * The owner of a pop-up (Mono's menus, drop-downs and tool tips are override-redirect top-level X
 * windows): the handle of the topmost shown form of the same X client, whose window ids differ from
 * the pop-up's only within the server's resource mask. None when that client shows no form.
 */
static Window owner_of(Display *d, Window popup)
{
    unsigned int n = 0;
    Window *tops = top_levels(d, &n), owner = None;
    for (unsigned int i = n; i-- > 0 && owner == None;) {
        XWindowAttributes top;
        if ((tops[i] & ~d->resource_mask) == (popup & ~d->resource_mask) && XGetWindowAttributes(d, tops[i], &top) &&
            top.map_state == IsViewable && !top.override_redirect)
            owner = handle_of(d, tops[i]);
    }
    free(tops);
    return owner;
}

/* As on Windows, the parent of a child window, the owner of a pop-up, else 0 for a top-level window. */
HWND GetParent(HWND hwnd)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    x_error = 0;
    Window root = DefaultRootWindow(d);
    Window parent = parent_of(d, (Window)hwnd);
    HWND result = 0;
    XWindowAttributes top;
    if (parent != None && parent != root && parent_of(d, parent) != root && !has_wm_state(d, parent) && !x_error)
        result = (HWND)parent;
    else if (parent != None && parent != root && !x_error && XGetWindowAttributes(d, parent, &top) && top.override_redirect)
        result = (HWND)owner_of(d, parent);
    pthread_mutex_unlock(&dpy_lock);
    return result;
}

/*
 * With no window manager a top-level X window has no frame: Mono makes it the size of the client
 * area, while the form's handle window keeps the form's whole size. A point outside every window
 * but inside that whole size is taken as the form's, as Windows counts the frame as the window's.
 */
static Window frame_at(Display *d, int x, int y)
{
    Window root = DefaultRootWindow(d), parent, *children = NULL, found = root;
    unsigned int n = 0;
    if (!XQueryTree(d, root, &root, &parent, &children, &n))
        return root;
    for (unsigned int i = n; i-- > 0 && found == root;) {
        XWindowAttributes top, handle;
        Window h = handle_of(d, children[i]);
        if (XGetWindowAttributes(d, children[i], &top) && top.map_state == IsViewable &&
            XGetWindowAttributes(d, h, &handle) && x >= top.x && y >= top.y &&
            x < top.x + handle.width && y < top.y + handle.height)
            found = h;
    }
    if (children)
        XFree(children);
    return found;
}

int WindowFromPoint(int x, int y)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    Window root = DefaultRootWindow(d), w = root, child = None, top = None;
    int cx, cy, inside = 0;
    x_error = 0;
    while (XTranslateCoordinates(d, root, w, x, y, &cx, &cy, &child) && child != None && !x_error) {
        w = child;
        if (top == None)
            top = top_of(d, child);
        inside |= child == top;
    }
    /* The titled top-level window itself, or the frame's own parts around it, stand for the form's handle. */
    if (w == top || (top != None && !inside))
        w = handle_of(d, top);
    if (w == root)
        w = frame_at(d, x, y);
    pthread_mutex_unlock(&dpy_lock);
    return w == root ? 0 : (int)w;
}

typedef struct {
    int x;
    int y;
} POINT;

int GetCursorPos(POINT *point)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    Window root, child;
    int wx, wy;
    unsigned int mask;
    int ok = XQueryPointer(d, DefaultRootWindow(d), &root, &child, &point->x, &point->y, &wx, &wy, &mask);
    pthread_mutex_unlock(&dpy_lock);
    return ok;
}

int GetSystemMetrics(int index)
{
    Display *d = lock_display();
    if (!d)
        return 0;
    int value = 0;
    if (index == 0)
        value = DisplayWidth(d, DefaultScreen(d));
    else if (index == 1)
        value = DisplayHeight(d, DefaultScreen(d));
    pthread_mutex_unlock(&dpy_lock);
    return value;
}

/* Windows virtual-key codes of letters, digits and F1 to F12 as X key symbols. */
static KeySym keysym_of(unsigned int vk)
{
    if (vk >= 'A' && vk <= 'Z')
        return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9')
        return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B)
        return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static unsigned int x_mods(unsigned int mods)
{
    return (mods & MOD_ALT ? Mod1Mask : 0) | (mods & MOD_CONTROL ? ControlMask : 0) |
           (mods & MOD_SHIFT ? ShiftMask : 0) | (mods & MOD_WIN ? Mod4Mask : 0);
}

/* Grabs or releases the combination, whatever the state of Caps Lock and Num Lock. */
static int grab(KeyCode code, unsigned int mods, int on)
{
    static const unsigned int locks[] = {0, LockMask, Mod2Mask, LockMask | Mod2Mask};
    Window root = DefaultRootWindow(hk_dpy);
    x_error = 0;
    for (int i = 0; i < 4; i++) {
        if (on)
            XGrabKey(hk_dpy, code, mods | locks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(hk_dpy, code, mods | locks[i], root);
    }
    XSync(hk_dpy, False);
    return !x_error;
}

/* Posts WM_HOTKEY to the registering window when a grabbed combination is pressed. */
static void *hotkey_thread(void *unused)
{
    (void)unused;
    struct pollfd pfd = {ConnectionNumber(hk_dpy), POLLIN, 0};
    for (;;) {
        poll(&pfd, 1, 100);
        pthread_mutex_lock(&hk_lock);
        while (XPending(hk_dpy)) {
            XEvent ev;
            XNextEvent(hk_dpy, &ev);
            if (ev.type != KeyPress)
                continue;
            unsigned int state = ev.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
            for (int i = 0; i < hotkey_count; i++) {
                if (hotkeys[i].code == ev.xkey.keycode && hotkeys[i].mods == state)
                    PostMessage(hotkeys[i].hwnd, WM_HOTKEY, hotkeys[i].id, 0);
            }
        }
        pthread_mutex_unlock(&hk_lock);
    }
    return NULL;
}

int RegisterHotKey(HWND hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    KeySym sym = keysym_of(vk);
    if (sym == NoSymbol)
        return 0;
    pthread_mutex_lock(&hk_lock);
    if (!hk_dpy) {
        hk_dpy = open_display();
        pthread_t thread;
        if (!hk_dpy || pthread_create(&thread, NULL, hotkey_thread, NULL) != 0) {
            pthread_mutex_unlock(&hk_lock);
            return 0;
        }
        pthread_detach(thread);
    }
    int ok = 0;
    KeyCode code = XKeysymToKeycode(hk_dpy, sym);
    unsigned int mods = x_mods(modifiers);
    if (code && hotkey_count < MAX_HOTKEYS && grab(code, mods, 1)) {
        hotkeys[hotkey_count++] = (hotkey_t){hwnd, id, code, mods};
        ok = 1;
    }
    pthread_mutex_unlock(&hk_lock);
    return ok;
}

int UnregisterHotKey(HWND hwnd, int id)
{
    int ok = 0;
    pthread_mutex_lock(&hk_lock);
    for (int i = 0; i < hotkey_count; i++) {
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            grab(hotkeys[i].code, hotkeys[i].mods, 0);
            hotkeys[i] = hotkeys[--hotkey_count];
            ok = 1;
            break;
        }
    }
    pthread_mutex_unlock(&hk_lock);
    return ok;
}
