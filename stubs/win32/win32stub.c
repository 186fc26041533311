/*
 * Stands in for the Windows API (user32, uxtheme, dwmapi) that BradaNix calls through
 * BradaNix.WindowsApi.NativeMethods. These machines have no Windows: under Mono uxtheme and
 * dwmapi are absent and most of user32 throws. Each function answers what "nothing to do" means
 * for its call: success, 96 dpi, an empty rectangle, no window found. It exports only the
 * functions NativeMethods declares.
 * Built by src/BradaNix/BradaNix.csproj into libwin32stub.so; src/BradaNix/BradaNix.dll.config
 * maps the three DLLs onto it.
 */
#include <stdint.h>
#include <string.h>

typedef void *HANDLE;
typedef int32_t BOOL;
typedef struct { int32_t left, top, right, bottom; } RECT;

/* uxtheme */
int32_t SetWindowTheme(HANDLE hwnd, const uint16_t *app, const uint16_t *ids) { return 0; }
int32_t SetPreferredAppMode(int32_t mode) { return 0; } /* #135: the previous mode, the default */
void RefreshImmersiveColorPolicyState(void) { }        /* #104 */

/* dwmapi */
int32_t DwmExtendFrameIntoClientArea(HANDLE hwnd, const void *margins) { return 0; }
int32_t DwmSetWindowAttribute(HANDLE hwnd, uint32_t attr, const void *value, uint32_t size) { return 0; }

/* user32 */
BOOL GetComboBoxInfo(HANDLE hwnd, void *info) { return 1; }
BOOL UpdateWindow(HANDLE hwnd) { return 1; }
uint32_t GetDpiForWindow(HANDLE hwnd) { return 96; }
BOOL IsZoomed(HANDLE hwnd) { return 0; }
BOOL IsIconic(HANDLE hwnd) { return 0; }
BOOL ReleaseCapture(void) { return 1; }
intptr_t SendMessageW(HANDLE hwnd, uint32_t msg, uintptr_t wparam, intptr_t lparam) { return 0; }
HANDLE FindWindowExW(HANDLE parent, HANDLE after, const uint16_t *cls, const uint16_t *name) { return 0; }
BOOL GetWindowRect(HANDLE hwnd, RECT *rect) { memset(rect, 0, sizeof *rect); return 1; }
HANDLE MonitorFromWindow(HANDLE hwnd, uint32_t flags) { return 0; }
BOOL GetMonitorInfoW(HANDLE monitor, void *info) { return 1; }
HANDLE GetSystemMenu(HANDLE hwnd, BOOL revert) { return 0; }
BOOL TrackPopupMenuEx(HANDLE menu, uint32_t flags, int32_t x, int32_t y, HANDLE hwnd, const void *tpm) { return 0; }
int32_t GetSystemMetrics(int32_t index) { return 0; }
BOOL EnumWindows(void *proc, intptr_t lparam) { return 1; }
int32_t GetClassNameW(HANDLE hwnd, uint16_t *name, int32_t max) { if (max > 0) name[0] = 0; return 0; }
