/*
 * Stand-in for Windows' user32.dll on this host: the entry points the program calls
 * (ReleaseCapture, SendMessage, HideCaret) as no-ops. Built into libuser32.so beside the
 * program, where Mono finds it for "user32.dll".
 */
int ReleaseCapture(void) { return 1; }
long SendMessage(void *hwnd, int msg, long wParam, long lParam) { return 0; }
int HideCaret(void *hwnd) { return 1; }
