/* Stand-in for Windows' user32 FlashWindowEx under Mono, which has no user32: built into
   libuser32.so beside the home exe, it prints the window and the count it was asked to flash. */
#include <stdio.h>

typedef struct {
    unsigned int cbSize;
    void *hwnd;
    unsigned int dwFlags;
    unsigned int uCount;
    unsigned int dwTimeout;
} FLASHWINFO;

int FlashWindowEx(FLASHWINFO *info)
{
    printf("user32 stand-in: flash window %p %u times (flags %u)\n", info->hwnd, info->uCount, info->dwFlags);
    fflush(stdout);
    return 1;
}
