/* Stand-in for the PIN pad's serial line: the port com<N> is a pseudo-terminal (socat), which has
 * no modem-control lines. Preloaded (LD_PRELOAD) into the counter program, this lets the
 * modem-control ioctls that Mono's SerialPort sends (DTR/RTS) succeed on it; every other call,
 * and every call on a real serial port, goes to the system unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
        return 0;
    if (rc == -1 && errno == ENOTTY && request == TIOCMGET) {
        *(int *)arg = 0;
        return 0;
    }
    return rc;
}
