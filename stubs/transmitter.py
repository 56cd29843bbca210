#!/usr/bin/env python3
# Stand-in for the pressure transmitter, not the device: a simulated transmitter on a pseudo-terminal.
# In configuration mode (1200/odd/1) it answers the HART-style frames of HartFrameLib, in Modbus mode (at its
# Modbus settings) Modbus RTU, with the reply layouts the command classes of
# HartUniversalCommandsLib and ModbusCommandsLib parse.
import argparse, fcntl, math, os, select, signal, struct, sys, termios, time, tty
from types import SimpleNamespace

ap = argparse.ArgumentParser(description='Simulated pressure transmitter on a pseudo-terminal')
ap.add_argument('link', help='path of the symlink to the pty, opened by the program as its port')
ap.add_argument('--mode', choices=['config', 'modbus'], default='config')
ap.add_argument('--address', type=int, default=1, help='Modbus address')
ap.add_argument('--baud', type=int, default=9600, help='Modbus baud rate')
ap.add_argument('--parity', choices='NOE', default='E', help='Modbus parity')
ap.add_argument('--stop', type=int, choices=[1, 2], default=1, help='Modbus stop bits')
ap.add_argument('--poll', type=int, default=0, help='polling address')
ap.add_argument('--id', type=lambda s: int(s, 0), default=0x012345, help='24-bit device ID')
ap.add_argument('--pressure', type=float, default=40.0, help='applied pressure, kPa')
ap.add_argument('--code', type=lambda s: int(s, 0), default=0, help='customer security code (32-bit)')
ap.add_argument('--wp', action='store_true', help='start write-protected')
a = ap.parse_args()

MFR, DT, SW, HW = 0x2A, 0x1C, 18, 75
# kPa per unit code (UnitsCodes)
K = {1: .248843, 2: 3.386389, 3: 2.986116, 4: .00979706, 5: .1333224, 6: 6.894757, 7: 100, 8: .1, 9: .0980665,
     10: 98.0665, 11: .001, 12: 1, 13: .1333224, 14: 101.325, 145: .24884, 171: 9.80665, 237: 1000,
     238: .249089, 239: .00980665}
f = lambda v: struct.pack('>f', v)
F = lambda b, i=0: struct.unpack_from('>f', b, i)[0]
u24 = lambda v: (v & 0xFFFFFF).to_bytes(3, 'big')


def pack(s, n):  # packed ASCII, n characters
    v = 0
    for c in s.upper().ljust(n)[:n]:
        v = v << 6 | ord(c) & 63
    return v.to_bytes(n * 3 // 4, 'big')


d = SimpleNamespace(mode=a.mode, addr=a.address, baud=a.baud, par=a.parity, stop=a.stop, poll=a.poll, id=a.id,
                    p=a.pressure, code=a.code.to_bytes(4, 'big'), wp=int(a.wp), tmp=0, zero=0.0, fix=0.0, chg=0,
                    tag=pack('PT-SIM', 8), desc=pack('SIMULATED XMTR', 16), date=bytes([15, 1, 124]),
                    msg=pack('STAND-IN FOR THE TRANSMITTER', 32), fan=123456, ssn=654321, unit=12,
                    usl=250.0, lsl=-100.0, span=10.0, urv=100.0, lrv=0.0, damp=1.0, tf=0, sp=0.0,
                    aif=bytes([0, 0, 5, 0x80]), lcd=bytes([0, 1, 0, 0, 1, 3]), uu=b'kPa   \0' + f(0) + f(100),
                    su=12, sl=0.0, sh=100.0, cl=4.0, cu=20.0, t1=23.5, t2=31.0, delay=0,
                    tab=[(5.0 * i, 5.0 * i) for i in range(21)])


def pv(): return d.p - d.zero  # kPa
def cv(kpa): return kpa / K[d.unit]


def tab(x):
    t = sorted(d.tab)
    for (x0, y0), (x1, y1) in zip(t, t[1:]):
        if x <= x1 or x1 == t[-1][0]:
            return y0 + (y1 - y0) * (x - x0) / ((x1 - x0) or 1)


def pct():
    x = (pv() - d.lrv) / ((d.urv - d.lrv) or 1) * 100
    T = {1: lambda x: 10 * math.sqrt(x), 2: lambda x: 100 * (x / 100) ** 1.5, 3: lambda x: 100 * (x / 100) ** 2.5,
         4: tab, 5: lambda x: x * x / 100}
    return T[d.tf](max(x, 0)) if d.tf in T else x


def cur(): return d.fix or min(max(4 + .16 * pct(), 3.8), 20.5)
def user(): return F(d.uu, 7) + F(d.uu, 11) * pct() / 100
def out(): return not d.lsl <= pv() <= d.usl


BR1, BR2 = [9600, 19200, 28800, 38400, 57600, 115200], {4800: 128, 2400: 64, 1200: 32, 600: 16, 300: 8}


def rs():  # mode bytes of commands 137/143
    m1 = 1 << BR1.index(d.baud) if d.baud in BR1 else 0
    return bytes([m1, BR2.get(d.baud, 0) | {'O': 4, 'N': 2, 'E': 0}[d.par] | (d.stop == 2), 0])


W = {6, 17, 18, 19, 34, 35, 43, 44, 45, 46, 47, 49, 130, 131, 132, 135, 137, 138, 141, 145, 242, 244}
N = {6: 1, 17: 24, 18: 21, 19: 3, 34: 4, 35: 9, 40: 4, 44: 1, 45: 4, 46: 4, 47: 1, 49: 3, 130: 6, 131: 6, 132: 6,
     134: 6, 135: 25, 136: 1, 137: 3, 138: 1, 141: 4, 145: 1, 242: 4, 244: 15, 246: 8, 247: 5}


def hart(c, q):  # reply data, or an error response code
    if len(q) < N.get(c, 0): return 5
    if c in W:
        if d.wp: return 7
        d.chg = 0x40
    if c == 0: return bytes([254, MFR, DT, 5, 5, 1, SW, HW, 0]) + u24(d.id)
    if c == 1: return bytes([d.unit]) + f(cv(pv()))
    if c == 2: return f(cur()) + f(pct())
    if c == 3: return f(cur()) + bytes([d.unit]) + f(cv(pv())) + b' ' + f(d.t1) + b' ' + f(d.t2) + b'\0' + f(user())
    if c == 12: return d.msg
    if c == 13: return d.tag + d.desc + d.date
    if c == 14: return u24(d.ssn) + bytes([d.unit]) + f(cv(d.usl)) + f(cv(d.lsl)) + f(cv(d.span))
    if c == 15:
        return bytes([d.aif[3] >> 6 & 1, d.tf, d.unit]) + f(cv(d.urv)) + f(cv(d.lrv)) + f(d.damp) + bytes([d.wp, 0])
    if c == 16: return u24(d.fan)
    if c == 6: d.poll = q[0]
    elif c == 17: d.msg = q[:24]
    elif c == 18: d.tag, d.desc, d.date = q[:6], q[6:18], q[18:21]
    elif c == 19: d.fan = int.from_bytes(q[:3], 'big')
    elif c == 34: d.damp = F(q)
    elif c == 35:
        if q[0] not in K: return 2
        d.urv, d.lrv = F(q, 1) * K[q[0]], F(q, 5) * K[q[0]]
    elif c == 40: d.fix = F(q)
    elif c == 42: d.fix = 0.0
    elif c == 43: d.zero = d.p
    elif c == 44:
        if q[0] not in K: return 2
        d.unit = q[0]
    elif c in (45, 46):
        if not d.fix: return 11
        if c == 45: d.cl = F(q)
        else: d.cu = F(q)
    elif c == 47: d.tf = q[0]
    elif c == 49: d.ssn = int.from_bytes(q[:3], 'big')
    elif c == 129: return bytes([d.su]) + f(d.sl) + f(d.sh) + bytes([39]) + f(d.cl) + f(d.cu)
    elif c in (130, 131):
        if q[1] not in K: return 12
        d.su, v = q[1], F(q, 2)
        d.zero = d.p - v * K[q[1]]
        if c == 130: d.sh = v
        else: d.sl = v
    elif c == 132: d.lcd = q[:6]
    elif c == 133: return d.lcd
    elif c == 134: d.mode = 'modbus'
    elif c in (135, 136):
        k = q[24 if c == 135 else 0]
        if k > 6: return 2
        if c == 135: d.tab[3 * k:3 * k + 3] = [(F(q, 8 * i), F(q, 8 * i + 4)) for i in range(3)]
        return b''.join(f(x) + f(y) for x, y in d.tab[3 * k:3 * k + 3]) + bytes([k])
    elif c in (137, 143):
        if c == 137:
            m1, m2 = q[:2] if not q[2] & 0x40 else (1, 0)
            d.baud = next((b for i, b in reversed(list(enumerate(BR1))) if m1 >> i & 1), 0) or \
                next((b for b, m in BR2.items() if m2 & m), 9600)
            d.par, d.stop = 'O' if m2 & 4 else 'N' if m2 & 2 else 'E', 2 if m2 & 1 else 1
        return rs()
    elif c == 138:
        if q[0] in (0, 1): d.zero, d.su, d.sl, d.sh = 0.0, 12, 0.0, 100.0
        if q[0] in (0, 2): d.cl, d.cu = 4.0, 20.0
    elif c == 141: d.aif = q[:4]
    elif c == 142: return d.aif
    elif c == 144: return bytes([d.addr])
    elif c == 145: d.addr = q[0]
    elif c == 146: return bytes([d.poll])
    elif c == 242: d.sp = F(q)
    elif c == 243: return f(d.sp)
    elif c == 244: d.uu = q[:15]
    elif c == 245: return d.uu
    elif c in (246, 247):
        if q[:4] != d.code: return 16
        if c == 246: d.code = q[4:8]
        else: d.wp = q[4]
    else: return 64
    return q[:N.get(c, 0)]


def xor(b):
    x = 0
    for v in b: x ^= v
    return x


def hframe(q):
    q = q.lstrip(b'\xff')
    if len(q) < 5 or q[0] not in (2, 0x82): return
    al = 5 if q[0] & 0x80 else 1
    n = al + 3 + q[al + 2] if len(q) > al + 2 else len(q)
    if len(q) <= n or xor(q[:n]) != q[n]: return
    adr, c = q[1:1 + al], q[al + 1]
    if adr != (bytes([MFR, DT]) + u24(d.id) if al == 5 else bytes([d.poll])): return
    try: r = hart(c, q[al + 3:n])
    except (IndexError, struct.error, ValueError, KeyError): r = 5
    rc, r = (r, b'') if isinstance(r, int) else (0, r)
    fr = bytes([q[0] | 4]) + adr + bytes([c, len(r) + 2, rc, d.chg | 8 * (d.fix != 0) | out()]) + r
    return 'cmd %d rc %d' % (c, rc), b'\xff' * 5 + fr + bytes([xor(fr)])


def crc(b):
    c = 0xFFFF
    for x in b:
        c ^= x
        for _ in range(8): c = c >> 1 ^ 0xA001 if c & 1 else c >> 1
    return c.to_bytes(2, 'little')


def regs():  # registers 0x0000-0x0023
    pc, v = pct(), cv(pv())
    h = lambda x: struct.pack('>h', max(-32768, min(32767, round(x * 100))))
    st = 0x20 * out() | 0x100 * (d.delay != 0) | 0x800 * (d.addr > 247)
    return (f(pc) + f(v) + f(0) + f(d.t1) + f(d.t2) + f(0) + f(user()) + f(cur()) + h(pc) + h(v) + h(0) + h(d.t1)
            + h(d.t2) + h(0) + struct.pack('>HH', d.unit, 0) + f(cv(d.usl)) + f(cv(d.lsl)) + f(d.damp)
            + struct.pack('>HH', d.delay, d.addr) + bytes([DT]) + u24(d.id) + bytes([SW, HW, st >> 8, st & 255]))


def modbus(fc, p):
    if fc == 3:
        r, n = struct.unpack('>HH', p[:4])
        if not 0 < n <= 125 or r + n > 36: return 2
        return bytes([2 * n]) + regs()[2 * r:2 * (r + n)]
    if fc == 43:
        if p[0] != 14: return 1
        o = [b'Simulated', b'PT-SIM', b'Rev%d.%d' % (SW, HW), b'localhost', b'Pressure transmitter', b'SIM']
        return bytes([14, p[1], 2, 0, 0, 6]) + b''.join(bytes([i, len(s)]) + s for i, s in enumerate(o))
    if fc == 65: d.mode = 'config'
    elif fc == 104:
        if p[0] == 0: d.zero = d.p
        elif p[0] in (253, 254): d.wp = int(p[0] == 253)
        elif p[0] == 255: d.tmp = 0
        else: return 3
    elif fc == 105: d.tmp = p[0]
    else: return 1
    return p[:1]


def mframe(q):
    if len(q) < 4 or crc(q[:-2]) != q[-2:] or q[0] not in (0, d.addr, d.tmp): return
    fc = q[1]
    try: r = modbus(fc, q[2:-2])
    except (IndexError, struct.error): r = 3
    if isinstance(r, int): fc, r = fc | 0x80, bytes([r])
    fr = bytes([q[0] or d.addr, fc]) + r
    return '@%d fc %d%s' % (q[0], q[1], ' exception %d' % r[0] if fc & 0x80 else ''), fr + crc(fr)


SP = {getattr(termios, 'B%d' % b): b for b in [300, 600, 1200, 2400, 4800] + BR1 if hasattr(termios, 'B%d' % b)}
TCGETS2, BOTHER = 0x802C542A, 0o10000  # Linux: a rate with no B-constant is in struct termios2 (4I 20x 2I)


def settings(fd):  # baud, parities matching PARODD, stop bits
    c, o = termios.tcgetattr(fd)[2:6:3]
    b = struct.unpack('4I20x2I', fcntl.ioctl(fd, TCGETS2, bytes(44)))[-1] if o == BOTHER else SP.get(o)
    return b, 'O' if c & termios.PARODD else 'NE', 2 if c & termios.CSTOPB else 1


m, s = os.openpty()
tty.setraw(s)
if os.path.lexists(a.link): os.unlink(a.link)
os.symlink(os.ttyname(s), a.link)
signal.signal(signal.SIGTERM, lambda *_: sys.exit())
print('transmitter on %s (%s): %s mode, Modbus %d %d/%s/%d, polling %d, ID %d, code %d%s' % (
    a.link, os.ttyname(s), d.mode, d.addr, d.baud, d.par, d.stop, d.poll, d.id, a.code, ', write-protected' * d.wp),
    flush=True)
try:
    buf = b''
    while True:
        if select.select([m], [], [], .03)[0]:
            buf += os.read(m, 1024)
            continue
        if not buf: continue
        q, buf = buf, b''
        b, ps, st = settings(s)
        cfg = d.mode == 'config'
        if (b, st) != ((1200, 1) if cfg else (d.baud, d.stop)) or ('O' if cfg else d.par) not in ps: continue
        r = (hframe if cfg else mframe)(q)
        if r:
            os.write(m, r[1])
            print(time.strftime('%H:%M:%S'), 'config' if cfg else 'modbus', r[0], flush=True)
finally:
    if os.path.islink(a.link): os.unlink(a.link)
