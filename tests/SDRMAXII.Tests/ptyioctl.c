/*
 * Preloaded (LD_PRELOAD) where a pseudo-terminal stands in for the CAT serial device. A pty has no
 * modem lines: Linux answers ENOTTY to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on it, and Mono's
 * SerialPort.Open sets DTR and RTS through those calls, so it throws. Here a terminal that answers
 * ENOTTY to them keeps the line bits it is given, as a port with the lines would; every other call
 * goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = 0;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!next) next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = next(fd, request, arg);
    if (r != -1 || errno != ENOTTY || !isatty(fd)) return r;
    if (request == TIOCMGET) *(int *)arg = lines;
    else if (request == TIOCMSET) lines = *(int *)arg;
    else if (request == TIOCMBIS) lines |= *(int *)arg;
    else if (request == TIOCMBIC) lines &= ~*(int *)arg;
    else return r;
    return 0;
}
