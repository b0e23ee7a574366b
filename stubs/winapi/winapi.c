/*
 * Stand-in for the four Windows functions FormUSBDevice P/Invokes from Kernel32.dll and
 * user32.dll, which Mono on Linux does not have. The performance counter runs on the monotonic
 * clock in microseconds; the system-menu pair changes nothing. App.config maps both DLL names
 * to this library.
 */
#include <stdint.h>
#include <time.h>

int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000;
    return 1;
}

int QueryPerformanceCounter(int64_t *count)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    *count = (int64_t)ts.tv_sec * 1000000 + ts.tv_nsec / 1000;
    return 1;
}

void *GetSystemMenu(void *window, int revert)
{
    return window;
}

int EnableMenuItem(void *menu, int item, int enable)
{
    return 0;
}
