/* Stand-in for kernel32 on Linux. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <unistd.h>
enum { ERROR_INVALID_HANDLE = 6, ERROR_MOD_NOT_FOUND = 126 };
static __thread int last;
static void *slots[64];
int GetLastError(void) { return last; }
int LoadLibrary(const char *name)
{
    void *h = dlopen(name, RTLD_NOW);
    for (int i = 1; h && i < 64; i++)
        if (__sync_bool_compare_and_swap(&slots[i], 0, h)) return i;
    if (h) dlclose(h);
    last = ERROR_MOD_NOT_FOUND;
    return 0;
}
int FreeLibrary(int h)
{
    void *p = h > 0 && h < 64 ? __sync_lock_test_and_set(&slots[h], 0) : 0;
    if (!p) last = ERROR_INVALID_HANDLE;
    return p && !dlclose(p);
}
long GetCurrentThread(void) { return -2; }
unsigned GetCurrentThreadId(void) { return gettid(); }
