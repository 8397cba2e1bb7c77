/*
 * Stand-in for the Windows DLLs (user32, gdi32, shell32, uxtheme, wininet) that NeoWeb and its
 * library call by P/Invoke. Linux has no such host; NeoWeb.exe.config and Melralia.dll.config map
 * those DLL names to this library with <dllmap>, so the project's code runs unchanged under Mono.
 * Every entry point does the plain thing: nothing, and returns 0 / FALSE / a null handle.
 * Built by .ci/run:  gcc -shared -fPIC -o libwin32stub.so win32.c
 */
#include <stdint.h>

typedef intptr_t HANDLE;
typedef int BOOL;

/* One name with the ANSI (A) and wide (W) spellings that Mono may look for as well. */
#define ENTRY(ret, name, args, value) \
	ret name args { return value; } \
	ret name##A args { return value; } \
	ret name##W args { return value; }

/* user32: messages and windows */
ENTRY(HANDLE, SendMessage, (HANDLE hWnd, int msg, intptr_t wParam, intptr_t lParam), 0)
ENTRY(HANDLE, PostMessage, (HANDLE hWnd, int msg, intptr_t wParam, intptr_t lParam), 0)
ENTRY(BOOL, SetForegroundWindow, (HANDLE hWnd), 0)
ENTRY(BOOL, ShowWindowAsync, (HANDLE hWnd, int cmdShow), 0)
ENTRY(BOOL, SetWindowPos, (HANDLE hWnd, HANDLE after, int x, int y, int cx, int cy, unsigned flags), 0)
ENTRY(BOOL, MoveWindow, (HANDLE hWnd, int x, int y, int w, int h, BOOL repaint), 0)
ENTRY(BOOL, FlashWindow, (HANDLE hWnd, BOOL invert), 0)
ENTRY(BOOL, FlashWindowEx, (void *info), 0)
ENTRY(int, GetSystemMetrics, (int index), 0)
ENTRY(HANDLE, GetWindow, (HANDLE hWnd, int cmd), 0)
ENTRY(int, GetClassName, (HANDLE hWnd, void *buffer, int size), 0)
ENTRY(BOOL, IsWindowVisible, (HANDLE hWnd), 0)
ENTRY(BOOL, GetClientRect, (HANDLE hWnd, void *rect), 0)
ENTRY(BOOL, GetWindowRect, (HANDLE hWnd, void *rect), 0)
ENTRY(BOOL, InvalidateRect, (HANDLE hWnd, void *rect, BOOL erase), 0)
ENTRY(BOOL, ValidateRect, (HANDLE hWnd, void *rect), 0)
ENTRY(HANDLE, GetWindowDC, (HANDLE hWnd), 0)
ENTRY(int, ReleaseDC, (HANDLE hWnd, HANDLE hdc), 0)

/* gdi32 */
ENTRY(int, SetTextCharacterExtra, (HANDLE hdc, int extra), 0)

/* shell32: nothing is started */
ENTRY(BOOL, ShellExecuteEx, (void *info), 0)

/* uxtheme */
ENTRY(int, SetWindowTheme, (HANDLE hWnd, void *appName, void *idList), 0)

/* wininet */
ENTRY(BOOL, InternetSetOption, (HANDLE hInternet, int option, void *buffer, int length), 0)
