/*
 * Stand-in for a real serial port's modem lines, for the pen simulator (stubs/Kalem).
 * Loaded with LD_PRELOAD under mono so that System.IO.Ports.SerialPort can open a
 * pseudo-terminal: Mono's serial helper reads and sets DTR/RTS with TIOCMGET and
 * TIOCMSET (TIOCMBIS/TIOCMBIC are covered too), which a pty refuses with ENOTTY. For those
 * requests on a pty (Unix98 slave) the lines are kept here per descriptor and the call
 * succeeds; every other call goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int hatlar[1024]; /* modem lines set by the program, per fd */

static int pty_mi(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long istek, ...)
{
    static int (*gercek)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int sonuc;

    va_start(ap, istek);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!gercek)
        gercek = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    sonuc = gercek(fd, istek, arg);
    if (sonuc == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024)
        return sonuc;
    switch (istek) {
    case TIOCMGET:
        if (!pty_mi(fd)) return sonuc;
        /* the other end is always there: DSR, CTS and CD high */
        *(int *)arg = hatlar[fd] | TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    case TIOCMSET:
        if (!pty_mi(fd)) return sonuc;
        hatlar[fd] = *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIS:
        if (!pty_mi(fd)) return sonuc;
        hatlar[fd] |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        return 0;
    case TIOCMBIC:
        if (!pty_mi(fd)) return sonuc;
        hatlar[fd] &= ~*(int *)arg;
        return 0;
    }
    return sonuc;
}
