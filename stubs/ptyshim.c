/*
 * Stand-in for a real serial line: a preload library that lets Mono's SerialPort open the
 * pseudo-terminal of the reader stand-in (stubs/reader.py). The kernel answers the modem-line
 * requests TIOCMGET and TIOCMSET on a pseudo-terminal with ENOTTY, which makes SerialPort.Open()
 * fail; for those two requests alone this wrapper reports success (and no modem signals).
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl; run mono with LD_PRELOAD set to it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
