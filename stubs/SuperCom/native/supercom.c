/*
 * Native part of the stand-in for the SuperCom serial communication library (SUPERCOM.DLL), written
 * for PcTool8620. The program's SuperComEx calls ComSetCOMName here (mapped to this library by a
 * <dllmap> in PcTool8620.exe.config); the managed stand-in (SuperCom.dll) reads that name back and
 * drives its serial lines through the scx_* functions below (open, line settings, read with a
 * timeout, write, modem lines). A pty (e.g. made by socat) serves as a port: the modem line calls
 * just do nothing on it.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static char s_ComName[256];

/* The port name for the next channel the stand-in opens. */
void ComSetCOMName(const char *name)
{
	strncpy(s_ComName, name ? name : "", sizeof(s_ComName) - 1);
	s_ComName[sizeof(s_ComName) - 1] = 0;
}

const char *ComGetCOMName(void)
{
	return s_ComName;
}

int scx_open(const char *path)
{
	return open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
}

void scx_close(int fd)
{
	close(fd);
}

static speed_t scx_speed(int baud)
{
	switch (baud) {
	case 300: return B300;
	case 600: return B600;
	case 1200: return B1200;
	case 2400: return B2400;
	case 4800: return B4800;
	case 9600: return B9600;
	case 19200: return B19200;
	case 38400: return B38400;
	case 57600: return B57600;
	case 115200: return B115200;
	case 230400: return B230400;
	default: return B9600;
	}
}

/* parity as the letters N E O M S; stop 2 = two stop bits; flow bits 0x10 RTS/CTS, 0x80 XON/XOFF */
int scx_set_state(int fd, int baud, int data, int parity, int stop, int flow)
{
	struct termios t;
	if (tcgetattr(fd, &t) != 0)
		return -1;
	cfmakeraw(&t);
	cfsetispeed(&t, scx_speed(baud));
	cfsetospeed(&t, scx_speed(baud));
	t.c_cflag &= ~(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB | CRTSCTS);
	t.c_cflag |= CLOCAL | CREAD;
	t.c_cflag |= data == 5 ? CS5 : data == 6 ? CS6 : data == 7 ? CS7 : CS8;
	switch (parity) {
	case 'E': t.c_cflag |= PARENB; break;
	case 'O': t.c_cflag |= PARENB | PARODD; break;
	case 'M': t.c_cflag |= PARENB | PARODD | CMSPAR; break;
	case 'S': t.c_cflag |= PARENB | CMSPAR; break;
	}
	if (stop == 2)
		t.c_cflag |= CSTOPB;
	if (flow & 0x10)
		t.c_cflag |= CRTSCTS;
	if (flow & 0x80)
		t.c_iflag |= IXON | IXOFF;
	t.c_cc[VMIN] = 0;
	t.c_cc[VTIME] = 0;
	return tcsetattr(fd, TCSANOW, &t);
}

/* > 0 bytes read, 0 nothing within timeout_ms, -1 the line is gone */
int scx_read(int fd, unsigned char *buf, int size, int timeout_ms)
{
	struct pollfd p;
	ssize_t n;
	p.fd = fd;
	p.events = POLLIN;
	p.revents = 0;
	if (poll(&p, 1, timeout_ms) <= 0)
		return 0;
	if (!(p.revents & POLLIN))
		return (p.revents & (POLLERR | POLLNVAL)) ? -1 : 0;
	n = read(fd, buf, size);
	if (n < 0)
		return (errno == EAGAIN || errno == EINTR) ? 0 : -1;
	return (int)n;
}

/* the number of bytes written */
int scx_write(int fd, const unsigned char *buf, int count)
{
	int done = 0;
	while (done < count) {
		ssize_t n = write(fd, buf + done, count - done);
		if (n < 0) {
			struct pollfd p;
			if (errno != EAGAIN && errno != EINTR)
				break;
			p.fd = fd;
			p.events = POLLOUT;
			p.revents = 0;
			if (poll(&p, 1, 1000) <= 0)
				break;
			continue;
		}
		done += (int)n;
	}
	return done;
}

/* modem lines: 1 CTS, 2 DSR, 4 CD, 8 RTS, 16 DTR, 32 RI (0 where the line has none, as a pty) */
int scx_get_lines(int fd)
{
	int s, r = 0;
	if (ioctl(fd, TIOCMGET, &s) != 0)
		return 0;
	if (s & TIOCM_CTS) r |= 1;
	if (s & TIOCM_DSR) r |= 2;
	if (s & TIOCM_CAR) r |= 4;
	if (s & TIOCM_RTS) r |= 8;
	if (s & TIOCM_DTR) r |= 16;
	if (s & TIOCM_RNG) r |= 32;
	return r;
}

/* line 8 RTS, 16 DTR */
void scx_set_line(int fd, int line, int on)
{
	int s = line == 8 ? TIOCM_RTS : TIOCM_DTR;
	ioctl(fd, on ? TIOCMBIS : TIOCMBIC, &s);
}

void scx_break(int fd, int on)
{
	ioctl(fd, on ? TIOCSBRK : TIOCCBRK);
}

/* queue 0 input, 1 output */
void scx_flush(int fd, int queue)
{
	tcflush(fd, queue == 0 ? TCIFLUSH : TCOFLUSH);
}

int scx_out_count(int fd)
{
	int n;
	if (ioctl(fd, TIOCOUTQ, &n) != 0)
		return 0;
	return n;
}
