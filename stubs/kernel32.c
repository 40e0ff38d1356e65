/* Stand-in for kernel32 on Linux. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <unistd.h>
enum { ERROR_INVALID_HANDLE = 6, ERROR_MOD_NOT_FOUND = 126 };
static __thread int last;
static void *slots[64];
int GetLastError(void) { return last; }
void **LoadLibrary(const char *name)
{
    void *h = dlopen(name, RTLD_NOW);
    for (void **s = slots; h && s < slots + 64; s++)
        if (__sync_bool_compare_and_swap(s, 0, h)) return s;
    if (h) dlclose(h);
    last = ERROR_MOD_NOT_FOUND;
    return 0;
}
int FreeLibrary(void **h)
{
    void *p = h >= slots && h < slots + 64 ? __sync_lock_test_and_set(h, 0) : 0;
    if (!p) last = ERROR_INVALID_HANDLE;
    return p && !dlclose(p);
}
long GetCurrentThread(void) { return -2; }
unsigned GetCurrentThreadId(void) { return gettid(); }
