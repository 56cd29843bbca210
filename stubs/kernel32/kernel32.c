/* Stand-in for the Windows kernel32 calls of ModbusSerialInterface (SerialPort.cs, Timer.cs),
   done with POSIX termios; a handle is a file descriptor. Mono loads it for the names kernel32 and
   kernel32.dll through ModbusSerialInterface.dll.config; the build compiles it with gcc. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/file.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef struct { int ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant,
    WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant; } COMMTIMEOUTS;
typedef struct {
    uint32_t DCBlength, BaudRate;
    uint32_t fBinary:1, fParity:1, fOutxCtsFlow:1, fOutxDsrFlow:1, fDtrControl:2, fDsrSensitivity:1,
        fTXContinueOnXoff:1, fOutX:1, fInX:1, fErrorChar:1, fNull:1, fRtsControl:2, fAbortOnError:1,
        fDummy2:17;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;
_Static_assert(sizeof(DCB) == 28, "DCB as in SerialPort.cs");
typedef struct { uint32_t Flags, cbInQue, cbOutQue; } COMSTAT;
typedef struct { int Internal, InternalHigh, Offset, OffsetHigh; void *hEvent; } OVERLAPPED;
/* Linux's termios2 and BOTHER, as <asm/termbits.h> has them (it clashes with <termios.h>): a rate
   with no B-constant goes in c_ispeed and c_ospeed. */
struct termios2 {
    tcflag_t c_iflag, c_oflag, c_cflag, c_lflag;
    cc_t c_line, c_cc[19];
    speed_t c_ispeed, c_ospeed;
};
#define BOTHER 0010000

static COMMTIMEOUTS tmo[4096];
static int masks[4096];
static __thread uint32_t lastError;
static const struct { int no; uint32_t code; const char *text; } errs[] = {
    {ENOTTY, 1, "Incorrect function."},
    {ENOENT, 2, "The system cannot find the file specified."},
    {ENOTDIR, 3, "The system cannot find the path specified."},
    {EACCES, 5, "Access is denied."}, {EPERM, 5, ""}, {EWOULDBLOCK, 5, ""},
    {EBADF, 6, "The handle is invalid."},
    {ENOMEM, 8, "Not enough memory resources are available to process this command."},
    {EINVAL, 87, "The parameter is incorrect."},
    {EBUSY, 170, "The requested resource is in use."},
    {EIO, 1117, "The request could not be performed because of an I/O device error."},
    {ENXIO, 1167, "The device is not connected."}, {ENODEV, 1167, ""},
    {0, 31, "A device attached to the system is not functioning."}};
static const struct { int baud; speed_t sp; } bauds[] = {{300, B300}, {600, B600}, {1200, B1200},
    {2400, B2400}, {4800, B4800}, {9600, B9600}, {19200, B19200}, {38400, B38400}, {57600, B57600},
    {115200, B115200}, {0, 0}};
static const tcflag_t sizes[] = {CS5, CS6, CS7, CS8};
static const tcflag_t parities[] = {0, PARENB | PARODD, PARENB, PARENB | PARODD | CMSPAR, PARENB | CMSPAR};

static int fail(int no)
{
    int i = 0;
    while (errs[i].no && errs[i].no != no) i++;
    lastError = errs[i].code;
    return 0;
}

static int64_t ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

uint32_t GetLastError(void) { return lastError; }

uint32_t FormatMessage(int flags, int source, int id, int lang, char *buf, int size, int args)
{
    for (int i = 0; i < (int)(sizeof errs / sizeof *errs); i++)
        if (errs[i].code == (uint32_t)id) return snprintf(buf, size, "%s", errs[i].text);
    lastError = 317; /* ERROR_MR_MID_NOT_FOUND */
    return 0;
}

intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, void *sa, uint32_t disp,
    uint32_t flags, void *tmpl)
{
    if (!strncmp(name, "\\\\.\\", 4)) name += 4;
    int fd = open(name, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0) return fail(errno), -1;
    if (ioctl(fd, TIOCEXCL) || flock(fd, LOCK_EX | LOCK_NB)) {
        fail(errno);
        close(fd);
        return -1;
    }
    return fd;
}

int CloseHandle(intptr_t h) { return close(h) ? fail(errno) : 1; }

int SetupComm(intptr_t h, int in, int out) { return fcntl(h, F_GETFD) < 0 ? fail(errno) : 1; }

int GetCommState(intptr_t h, DCB *d)
{
    struct termios t;
    struct termios2 t2;
    int b = 0, s = 0, p = 0;
    if (tcgetattr(h, &t)) return fail(errno);
    while (bauds[b].baud && bauds[b].sp != cfgetospeed(&t)) b++;
    while (s < 3 && sizes[s] != (t.c_cflag & CSIZE)) s++;
    while (p < 5 && parities[p] != (t.c_cflag & (PARENB | PARODD | CMSPAR))) p++;
    memset(d, 0, sizeof *d);
    d->DCBlength = sizeof *d;
    d->BaudRate = bauds[b].baud;
    if (!d->BaudRate && !ioctl(h, TCGETS2, &t2)) d->BaudRate = t2.c_ospeed;
    d->fBinary = 1;
    d->ByteSize = 5 + s;
    d->Parity = p % 5;
    d->StopBits = t.c_cflag & CSTOPB ? 2 : 0;
    return 1;
}

int SetCommState(intptr_t h, const DCB *d)
{
    struct termios t;
    struct termios2 t2;
    int b = 0;
    while (bauds[b].baud && bauds[b].baud != (int)d->BaudRate) b++;
    if (!d->BaudRate || d->ByteSize < 5 || d->ByteSize > 8 || d->Parity > 4 || d->StopBits == 1)
        return fail(EINVAL);
    if (tcgetattr(h, &t)) return fail(errno);
    cfmakeraw(&t);
    t.c_iflag &= ~(IXON | IXOFF);
    t.c_cflag &= ~(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB | CRTSCTS);
    t.c_cflag |= CLOCAL | CREAD | sizes[d->ByteSize - 5] | parities[d->Parity] | (d->StopBits ? CSTOPB : 0);
    if (bauds[b].baud) cfsetspeed(&t, bauds[b].sp);
    /* TCSETS directly: glibc's tcsetattr reports EINVAL where a pseudo-terminal drops PARENB */
    if (ioctl(h, TCSETS, &t)) return fail(errno);
    if (bauds[b].baud) return 1;
    if (ioctl(h, TCGETS2, &t2)) return fail(errno);
    t2.c_cflag = (t2.c_cflag & ~CBAUD) | BOTHER;
    t2.c_ispeed = t2.c_ospeed = d->BaudRate;
    return ioctl(h, TCSETS2, &t2) ? fail(errno) : 1;
}

int GetCommTimeouts(intptr_t h, COMMTIMEOUTS *c) { *c = tmo[h]; return 1; }

int SetCommTimeouts(intptr_t h, const COMMTIMEOUTS *c) { tmo[h] = *c; return 1; }

/* Windows' rules: the whole read may take multiplier * n + constant ms (0: no limit), a gap of more
   than ReadIntervalTimeout after a byte ends it, MAXDWORD with no total returns what is there. */
int ReadFile(intptr_t h, unsigned char *buf, int n, int *got, OVERLAPPED *ov)
{
    COMMTIMEOUTS *c = &tmo[h];
    int64_t total = (int64_t)c->ReadTotalTimeoutMultiplier * n + c->ReadTotalTimeoutConstant;
    int64_t end = ms() + total, last = 0;
    *got = 0;
    while (*got < n) {
        int64_t now = ms(), w = total ? end - now : INT64_MAX;
        if (*got && c->ReadIntervalTimeout > 0 && last + c->ReadIntervalTimeout - now < w)
            w = last + c->ReadIntervalTimeout - now;
        if (c->ReadIntervalTimeout == -1 && !total) w = 0;
        struct pollfd p = {h, POLLIN, 0};
        int r = poll(&p, 1, w < 0 ? 0 : w > INT_MAX ? -1 : (int)w);
        if (r < 0 && errno != EINTR) return fail(errno);
        if (!r) break;
        ssize_t k = r > 0 ? read(h, buf + *got, n - *got) : -1;
        if (k < 0 && errno != EAGAIN && errno != EINTR) return fail(errno);
        if (!k) break;
        if (k > 0) *got += k, last = ms();
    }
    return 1;
}

/* Writes all n bytes, or as many as fit in multiplier * n + constant ms (0: no limit). */
int WriteFile(intptr_t h, const unsigned char *buf, int n, int *done, OVERLAPPED *ov)
{
    COMMTIMEOUTS *c = &tmo[h];
    int64_t total = (int64_t)c->WriteTotalTimeoutMultiplier * n + c->WriteTotalTimeoutConstant;
    int64_t end = ms() + total;
    *done = 0;
    while (*done < n) {
        int64_t w = end - ms();
        struct pollfd p = {h, POLLOUT, 0};
        int r = poll(&p, 1, !total ? -1 : w < 0 ? 0 : (int)w);
        if (r < 0 && errno != EINTR) return fail(errno);
        if (!r) break;
        ssize_t k = r > 0 ? write(h, buf + *done, n - *done) : -1;
        if (k < 0 && errno != EAGAIN && errno != EINTR) return fail(errno);
        if (k > 0) *done += k;
    }
    return 1;
}

int TransmitCommChar(intptr_t h, unsigned char c) { return write(h, &c, 1) == 1 ? 1 : fail(errno); }

int PurgeComm(intptr_t h, int f)
{
    int rx = f & 10, tx = f & 5; /* PURGE_RXABORT | PURGE_RXCLEAR, PURGE_TXABORT | PURGE_TXCLEAR */
    if ((rx || tx) && tcflush(h, rx && tx ? TCIOFLUSH : rx ? TCIFLUSH : TCOFLUSH)) return fail(errno);
    return 1;
}

int ClearCommError(intptr_t h, uint32_t *errors, COMSTAT *st)
{
    int in = 0, out = 0;
    if (ioctl(h, FIONREAD, &in) || ioctl(h, TIOCOUTQ, &out)) return fail(errno);
    *errors = 0;
    st->Flags = 0;
    st->cbInQue = in;
    st->cbOutQue = out;
    return 1;
}

/* SETRTS 3, CLRRTS 4, SETDTR 5, CLRDTR 6; a pseudo-terminal (ENOTTY) has no lines to set. */
int EscapeCommFunction(intptr_t h, uint32_t f)
{
    int bit = f < 5 ? TIOCM_RTS : TIOCM_DTR;
    if (f < 3 || f > 6) return fail(EINVAL);
    return ioctl(h, f & 1 ? TIOCMBIS : TIOCMBIC, &bit) && errno != ENOTTY ? fail(errno) : 1;
}

int GetCommModemStatus(intptr_t h, uint32_t *s)
{
    int m = 0;
    if (ioctl(h, TIOCMGET, &m) && errno != ENOTTY) return fail(errno);
    *s = (m & TIOCM_CTS ? 0x10 : 0) | (m & TIOCM_DSR ? 0x20 : 0) | (m & TIOCM_RI ? 0x40 : 0) |
        (m & TIOCM_CD ? 0x80 : 0);
    return 1;
}

int SetCommMask(intptr_t h, int mask) { masks[h] = mask; return 1; }

/* Only EV_RXCHAR can be waited for: returns when input is there. */
int WaitCommEvent(intptr_t h, int *mask, OVERLAPPED *ov)
{
    struct pollfd p = {h, POLLIN, 0};
    if (!(masks[h] & 1)) return fail(EINVAL);
    while (poll(&p, 1, -1) < 0)
        if (errno != EINTR) return fail(errno);
    *mask = 1;
    return 1;
}

int QueryPerformanceFrequency(int64_t *f) { *f = 1000000000; return 1; }

int QueryPerformanceCounter(int64_t *c)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    *c = t.tv_sec * 1000000000LL + t.tv_nsec;
    return 1;
}
