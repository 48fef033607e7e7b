/* Stands in for the modem-control lines (DTR, RTS) of a real serial port, which a pty lacks:
 * Mono's SerialPort.Open sets DTR/RTS and fails on a pty with "Inappropriate ioctl for device".
 * Under LD_PRELOAD, TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC that fail on a terminal succeed instead,
 * and TIOCMGET then reports DTR and RTS set. Every other ioctl goes to the real one unchanged.
 * Built with exclusiveports.c: gcc -shared -fPIC -o stubs/serialports.so stubs/modemlines.c stubs/exclusiveports.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int saved_errno, result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        saved_errno = errno;
        if (isatty(fd)) {
            if (request == TIOCMGET)
                *(int *)arg = TIOCM_DTR | TIOCM_RTS;
            return 0;
        }
        errno = saved_errno;
    }
    return result;
}
