/* Stand-in for the Windows user32/kernel32 functions that TalmeNex.Managers.Hooks and
 * WindowsEnumer import: Linux has no Win32, so this library reports a desktop with no windows.
 * Mono finds "user32.dll" imports in libuser32.so (LD_LIBRARY_PATH) and "kernel32.dll" imports
 * in its own process, so the library must also be in LD_PRELOAD. Built by StandIns.csproj. */
#include <string.h>
#include <stdint.h>

typedef int BOOL;
typedef int (*ENUMPROC)(void *hwnd, void *lparam);

BOOL EnumWindows(ENUMPROC proc, void *lparam) { (void)proc; (void)lparam; return 1; }
BOOL EnumChildWindows(void *parent, ENUMPROC proc, void *lparam) { (void)parent; (void)proc; (void)lparam; return 1; }

/* CharSet.Unicode: Mono and Windows both look up GetClassNameW; writes an empty UTF-16 string. */
int GetClassNameW(void *hwnd, uint16_t *name, int max) { (void)hwnd; if (name && max > 0) name[0] = 0; return 0; }

void *GetActiveWindow(void) { return 0; }
BOOL SetForegroundWindow(int hwnd) { (void)hwnd; return 1; }
typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
    uint32_t cbSize; RECT rcWindow, rcClient; uint32_t dwStyle, dwExStyle, dwWindowStatus;
    uint32_t cxWindowBorders, cyWindowBorders; uint16_t atomWindowType, wCreatorVersion;
} WINDOWINFO;
/* No such window: the struct is zeroed (no window status) and FALSE returned. */
BOOL GetWindowInfo(void *hwnd, WINDOWINFO *info) { (void)hwnd; if (info) memset(info, 0, sizeof *info); return 0; }
BOOL SetProcessWorkingSetSize(void *process, uintptr_t min, uintptr_t max) { (void)process; (void)min; (void)max; return 1; }
