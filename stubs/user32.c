/* Stand-in for the Windows user32.dll functions the browser imports, which Mono's own
 * user32 map lacks. Built as libuser32.so beside the exe, where Mono looks first. Nothing
 * here manages a window: each call answers as Windows does for a window it does not manage
 * (no menu, no window found, nothing sent); GetWindowLong/SetWindowLong keep the value set. */
#include <stdint.h>

#define SLOTS 64
static struct { intptr_t hwnd; int index; int value; } longs[SLOTS];

static int find(intptr_t hwnd, int index, int add)
{
    for (int i = 0; i < SLOTS; i++)
        if (longs[i].hwnd == hwnd && longs[i].index == index) return i;
    if (!add) return -1;
    for (int i = 0; i < SLOTS; i++)
        if (longs[i].hwnd == 0) { longs[i].hwnd = hwnd; longs[i].index = index; longs[i].value = 0; return i; }
    return -1;
}

int GetWindowLong(intptr_t hwnd, int index)
{
    int i = find(hwnd, index, 0);
    return i < 0 ? 0 : longs[i].value;
}

intptr_t SetWindowLong(intptr_t hwnd, int index, int value)
{
    int i = find(hwnd, index, 1);
    if (i < 0) return 0;
    int old = longs[i].value;
    longs[i].value = value;
    return old;
}

intptr_t SendMessage(intptr_t hwnd, unsigned msg, intptr_t wparam, intptr_t lparam) { return 0; }
intptr_t FindWindowEx(intptr_t parent, intptr_t after, const char *cls, const char *title) { return 0; }
int ReleaseCapture(void) { return 1; }
int GetSystemMenu(int hwnd, int revert) { return 0; }
int AppendMenu(int menu, int flags, int id, const char *item) { return 0; }
int RegisterHotKey(intptr_t hwnd, int id, unsigned modifiers, unsigned vk) { return 1; }
