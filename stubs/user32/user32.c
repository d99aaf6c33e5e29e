/*
 * Stand-in for the Windows user32.dll calls that BinTA and OraCool make.
 * Under Mono on Linux there is no user32.dll; Mono's dllmap (BinTA.dll.config, OraCool.exe.config)
 * sends those calls here. Mono's own window system does the drawing, so each call only answers
 * plainly: the window calls succeed and change nothing, no window is ever minimized, and the
 * message and scroll queries answer 0.
 */
#include <stdint.h>

typedef void *HWND;

int ShowWindow(HWND hWnd, int nCmdShow) { return 1; }
int ShowWindowAsync(HWND hWnd, int nCmdShow) { return 1; }
unsigned int SetWindowPos(HWND hWnd, HWND hWndInsertAfter, int x, int y, int cx, int cy, int flags) { return 1; }
int SetForegroundWindow(HWND hWnd) { return 1; }
int IsIconic(HWND hWnd) { return 0; }
unsigned int LockWindowUpdate(HWND hWnd) { return 1; }
unsigned int SendMessage(HWND hWnd, unsigned int msg, unsigned int wParam, unsigned int lParam) { return 0; }
int GetScrollPos(HWND hWnd, int nBar) { return 0; }
int GetWindowLong(HWND hWnd, int nIndex) { return 0; }
