/* Stands in for the exclusive access of a Windows COM port: there, a port that one window holds
 * open cannot be opened again until it is closed, so each window's probe skips the ports that
 * other windows hold. A pty can be opened any number of times, and two readers then take each
 * other's bytes. Under LD_PRELOAD, a second open() of a pty slave that this process already holds
 * open fails with EBUSY. Every other open() and close() goes to the real one unchanged.
 * Built with modemlines.c: gcc -shared -fPIC -o stubs/serialports.so stubs/modemlines.c stubs/exclusiveports.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdarg.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>

#define MAX_FDS 4096

static dev_t held[MAX_FDS]; /* the pty slave that each descriptor holds, 0 for none */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int real_close(int fd)
{
    static int (*close_next)(int);
    if (!close_next)
        close_next = (int (*)(int))dlsym(RTLD_NEXT, "close");
    return close_next(fd);
}

static int hold(int fd)
{
    struct stat st;
    int i;

    if (fd < 0 || fd >= MAX_FDS || fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode)
        || major(st.st_rdev) < 136 || major(st.st_rdev) > 143) /* Unix98 pty slaves */
        return fd;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_FDS; i++)
        if (held[i] == st.st_rdev && i != fd) {
            pthread_mutex_unlock(&lock);
            real_close(fd);
            errno = EBUSY;
            return -1;
        }
    held[fd] = st.st_rdev;
    pthread_mutex_unlock(&lock);
    return fd;
}

static mode_t mode_of(int flags, va_list ap)
{
    return (flags & (O_CREAT | O_TMPFILE)) ? (mode_t)va_arg(ap, int) : 0;
}

int open(const char *path, int flags, ...)
{
    static int (*open_next)(const char *, int, ...);
    va_list ap;
    mode_t mode;

    va_start(ap, flags);
    mode = mode_of(flags, ap);
    va_end(ap);
    if (!open_next)
        open_next = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open");
    return hold(open_next(path, flags, mode));
}

int open64(const char *path, int flags, ...)
{
    static int (*open64_next)(const char *, int, ...);
    va_list ap;
    mode_t mode;

    va_start(ap, flags);
    mode = mode_of(flags, ap);
    va_end(ap);
    if (!open64_next)
        open64_next = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open64");
    return hold(open64_next(path, flags, mode));
}

int close(int fd)
{
    if (fd >= 0 && fd < MAX_FDS)
        held[fd] = 0;
    return real_close(fd);
}
