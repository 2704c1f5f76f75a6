/*
 * Stand-in helper for the simulated drive (stubs/drive_sim.py), needed only for it, never for a
 * real serial port. Mono's SerialPort sets and reads the modem lines (DTR, RTS, ...) when it opens
 * a port; a pseudo-terminal has no modem lines and refuses those ioctls, so Open fails. Loaded with
 * LD_PRELOAD, this library makes the modem-line ioctls succeed on a pseudo-terminal and passes
 * every other call through unchanged.
 * Build: gcc -shared -fPIC -o stubs/pty/libptyioctl.so stubs/pty/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pseudo-terminal slaves have majors 136-143. */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && is_pty(fd))
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
