/* Stand-in for the modem control lines of a serial port, on pseudo-terminals (host stand-in, LD_PRELOAD).
 * Linux ptys have no DTR/RTS/DSR/CTS/CD: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail there with ENOTTY, and
 * Mono's SerialPort.Open (and DtrEnable/RtsEnable) then throw "Inappropriate ioctl for device".
 * Preloaded into the process that opens the stand-in device's pty, this answers those four requests on a
 * tty that refused them: DTR/RTS are kept per descriptor as set, DSR, CTS and CD read as on (device there).
 * Every other ioctl, and these on real serial ports, go to the C library unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[4096];

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int r = real_ioctl(fd, request, arg);
	if (r != -1 || errno != ENOTTY || fd < 0 || fd >= 4096 || arg == NULL ||
	    (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC) || !isatty(fd))
		return r;
	int *bits = (int *)arg;
	switch (request) {
	case TIOCMGET: *bits = lines[fd] | TIOCM_DSR | TIOCM_CTS | TIOCM_CAR; break;
	case TIOCMSET: lines[fd] = *bits & (TIOCM_DTR | TIOCM_RTS); break;
	case TIOCMBIS: lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS); break;
	case TIOCMBIC: lines[fd] &= ~*bits; break;
	}
	errno = 0;
	return 0;
}
