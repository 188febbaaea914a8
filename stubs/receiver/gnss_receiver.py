#!/usr/bin/env python3
"""Stand-in for the GNSS receiver that ElviTor talks to over a serial line.

The real receiver is a device and is not available here. This program plays one on a
pseudo-terminal: socat makes a pty pair, the program's side is linked at --link (give that
path as the port in the connection dialog, e.g. "/tmp/ttyGNSS"), and this script opens the
other side.

It speaks the command set of the receiver type that the connection dialog selects by default
(an OEM board with text commands and binary logs: "log com2 bestposb ontime 1", "unlogall",
...). Every answer is computed when it is sent:

  * position: from --start (lat,lon,height) and the motion (--speed, --heading, --climb),
    integrated over the time since the start;
  * time: the system clock, as GPS week and milliseconds of week;
  * satellites: a 24-satellite GPS and a 24-satellite GLONASS constellation on circular
    orbits, turned into elevation/azimuth seen from the current position (sats below
    --mask are not tracked);
  * DOP: from the geometry of the tracked satellites;
  * RMS: the solution type's range error times the DOP.

Registration: the receiver holds no registration. Requests it does not know (including the
registration/ID requests of the maker's own command set, whose headers the program only
holds as hidden strings) get no answer, which the program takes as "not registered".

Usage:
  python3 stubs/receiver/gnss_receiver.py --link /tmp/ttyGNSS --start 30.5,114.3,25 \
      --speed 1.5 --heading 45
"""

import argparse
import math
import os
import select
import shutil
import signal
import struct
import subprocess
import sys
import time

# ---------------------------------------------------------------- constants
A_WGS84 = 6378137.0
F_WGS84 = 1 / 298.257223563
E2 = F_WGS84 * (2 - F_WGS84)
OMEGA_E = 7.2921151467e-5
GPS_EPOCH = 315964800  # 1980-01-06 in Unix seconds
LEAP_SECONDS = 18      # GPS - UTC since 2017-01-01

MSG_VERSION = 37
MSG_BESTPOS = 42
MSG_FIX = 44
MSG_SATVIS = 48
MSG_TRACKSTAT = 83
MSG_TIME = 101
MSG_PSRDOP = 174
MSG_REFSTATION = 175

# solution type -> (BESTPOS position type, range error in metres, NMEA quality)
SOLUTIONS = {
    "single": (16, 1.5, 1),
    "dgps": (17, 0.45, 2),
    "float": (34, 0.15, 5),
    "fixed": (50, 0.012, 4),
}


# ---------------------------------------------------------------- CRC and frames
def _crc_table():
    table = []
    for i in range(256):
        c = i
        for _ in range(8):
            c = (c >> 1) ^ 0xEDB88320 if c & 1 else c >> 1
        table.append(c)
    return table


CRC_TABLE = _crc_table()


def crc32(data):
    """Block CRC-32 with initial value 0 and no final XOR (the receiver's frame CRC)."""
    crc = 0
    for b in data:
        crc = ((crc >> 8) & 0x00FFFFFF) ^ CRC_TABLE[(crc ^ b) & 0xFF]
    return crc


class Frames:
    def __init__(self):
        self.sequence = 0

    def binary(self, msg_id, body, gps_time):
        week, ms = gps_time
        header = struct.pack("<3BBHBBHHBBHIIHH", 0xAA, 0x44, 0x12, 28, msg_id, 0, 0x20 | 2,
                             len(body), self.sequence & 0xFFFF, 0, 180, week, ms, 0, 0, 0)
        self.sequence += 1
        frame = header + body
        return frame + struct.pack("<I", crc32(frame))


def nmea(sentence):
    cs = 0
    for ch in sentence.encode("ascii"):
        cs ^= ch
    return ("$%s*%02X\r\n" % (sentence, cs)).encode("ascii")


# ---------------------------------------------------------------- geometry
def geodetic_to_ecef(lat, lon, h):
    sl, cl = math.sin(lat), math.cos(lat)
    n = A_WGS84 / math.sqrt(1 - E2 * sl * sl)
    return ((n + h) * cl * math.cos(lon), (n + h) * cl * math.sin(lon), (n * (1 - E2) + h) * sl)


def enu(lat, lon, dx, dy, dz):
    sl, cl, so, co = math.sin(lat), math.cos(lat), math.sin(lon), math.cos(lon)
    e = -so * dx + co * dy
    n = -sl * co * dx - sl * so * dy + cl * dz
    u = cl * co * dx + cl * so * dy + sl * dz
    return e, n, u


def invert(m):
    """Gauss-Jordan inverse of a small square matrix; None when singular."""
    size = len(m)
    a = [list(row) + [1.0 if i == j else 0.0 for j in range(size)] for i, row in enumerate(m)]
    for col in range(size):
        piv = max(range(col, size), key=lambda r: abs(a[r][col]))
        if abs(a[piv][col]) < 1e-12:
            return None
        a[col], a[piv] = a[piv], a[col]
        p = a[col][col]
        a[col] = [v / p for v in a[col]]
        for r in range(size):
            if r != col and a[r][col] != 0.0:
                f = a[r][col]
                a[r] = [vr - f * vc for vr, vc in zip(a[r], a[col])]
    return [row[size:] for row in a]


class Constellation:
    """Circular-orbit model of a satellite system, good enough for sky plots and DOP."""

    def __init__(self, first_prn, planes, per_plane, inclination_deg, radius, period, raan0, phase0):
        self.sats = []
        for p in range(planes):
            for k in range(per_plane):
                prn = first_prn + p * per_plane + k
                raan = math.radians(raan0 + p * 360.0 / planes)
                phase = math.radians(phase0 + k * 360.0 / per_plane + p * 15.0)
                self.sats.append((prn, raan, phase))
        self.inc = math.radians(inclination_deg)
        self.radius = radius
        self.rate = 2 * math.pi / period

    def positions(self, t):
        """ECEF positions at GPS seconds t."""
        theta = OMEGA_E * t
        out = []
        for prn, raan, phase in self.sats:
            u = phase + self.rate * t
            xo, yo = self.radius * math.cos(u), self.radius * math.sin(u)
            xi = xo * math.cos(raan) - yo * math.cos(self.inc) * math.sin(raan)
            yi = xo * math.sin(raan) + yo * math.cos(self.inc) * math.cos(raan)
            zi = yo * math.sin(self.inc)
            x = xi * math.cos(theta) + yi * math.sin(theta)
            y = -xi * math.sin(theta) + yi * math.cos(theta)
            out.append((prn, (x, y, zi)))
        return out


GPS = Constellation(1, 6, 4, 55.0, 26559700.0, 43082.0, 0.0, 0.0)
GLONASS = Constellation(38, 3, 8, 64.8, 25510000.0, 40544.0, 20.0, 7.0)


# ---------------------------------------------------------------- receiver state
class Receiver:
    def __init__(self, args):
        self.args = args
        lat, lon, h = [float(v) for v in args.start.split(",")]
        self.lat0, self.lon0, self.h0 = math.radians(lat), math.radians(lon), h
        self.t0 = time.time()
        self.solution = args.solution
        self.frames = Frames()
        self.logs = {}   # name -> [period seconds or None (once), next due time, binary?]
        self.line = b""

    # time ------------------------------------------------------------
    def gps_seconds(self, now=None):
        now = time.time() if now is None else now
        return now - GPS_EPOCH + LEAP_SECONDS

    def gps_week_ms(self, now=None):
        g = self.gps_seconds(now)
        week = int(g // 604800)
        ms = int(round((g - week * 604800) * 1000)) % 604800000
        return week, ms

    # position --------------------------------------------------------
    def position(self, now=None):
        now = time.time() if now is None else now
        dt = now - self.t0
        hd = math.radians(self.args.heading)
        north = self.args.speed * math.cos(hd) * dt
        east = self.args.speed * math.sin(hd) * dt
        lat = self.lat0
        # integrate on the ellipsoid with the radii of curvature at the current latitude
        m = A_WGS84 * (1 - E2) / (1 - E2 * math.sin(lat) ** 2) ** 1.5
        lat = self.lat0 + north / m
        n = A_WGS84 / math.sqrt(1 - E2 * math.sin(lat) ** 2)
        lon = self.lon0 + east / (n * math.cos(lat))
        h = self.h0 + self.args.climb * dt
        return lat, lon, h

    def sky(self, now=None):
        """Tracked satellites: (prn, elevation deg, azimuth deg, C/No, e, n, u unit vector)."""
        lat, lon, h = self.position(now)
        rx = geodetic_to_ecef(lat, lon, h)
        t = self.gps_seconds(now)
        sats = []
        systems = [GPS] + ([GLONASS] if self.args.glonass else [])
        for system in systems:
            for prn, (x, y, z) in system.positions(t):
                dx, dy, dz = x - rx[0], y - rx[1], z - rx[2]
                r = math.sqrt(dx * dx + dy * dy + dz * dz)
                e, n, u = enu(lat, lon, dx / r, dy / r, dz / r)
                el = math.degrees(math.asin(max(-1.0, min(1.0, u))))
                if el < self.args.mask:
                    continue
                az = math.degrees(math.atan2(e, n)) % 360.0
                cno = 34.0 + 16.0 * math.sin(math.radians(el))
                sats.append((prn, el, az, cno, e, n, u))
        return sats

    def dop(self, sats):
        if len(sats) < 4:
            return 99.9, 99.9, 99.9
        g = [[-s[4], -s[5], -s[6], 1.0] for s in sats]
        gtg = [[sum(row[i] * row[j] for row in g) for j in range(4)] for i in range(4)]
        q = invert(gtg)
        if q is None:
            return 99.9, 99.9, 99.9
        pdop = math.sqrt(max(0.0, q[0][0] + q[1][1] + q[2][2]))
        hdop = math.sqrt(max(0.0, q[0][0] + q[1][1]))
        vdop = math.sqrt(max(0.0, q[2][2]))
        return pdop, hdop, vdop

    # logs ------------------------------------------------------------
    def bestpos(self, now):
        lat, lon, h = self.position(now)
        sats = self.sky(now)
        pdop, hdop, vdop = self.dop(sats)
        pos_type, sigma, _ = SOLUTIONS[self.solution]
        if len(sats) < 4:
            sol_stat, pos_type = 1, 0  # INSUFFICIENT_OBS, NONE
        else:
            sol_stat = 0
        und = self.args.undulation
        lat_sd = lon_sd = sigma * hdop / math.sqrt(2)
        hgt_sd = sigma * vdop
        diff_age = 1.0 if pos_type in (17, 34, 50) else 0.0
        used = min(len(sats), 255)
        ext = 1 if pos_type == 50 else 0
        mask = 0x01 | 0x02 | ((0x10 | 0x20) if self.args.glonass else 0)
        body = struct.pack("<IIdddfIfff4sffBBBBBBBB", sol_stat, pos_type, math.degrees(lat),
                           math.degrees(lon), h - und, und, 61, lat_sd, lon_sd, hgt_sd,
                           self.args.station.encode("ascii")[:4].ljust(4, b"\0"), diff_age,
                           0.0, len(sats), used, used, used if pos_type in (34, 50) else 0,
                           0, ext, 0, mask)
        return self.frames.binary(MSG_BESTPOS, body, self.gps_week_ms(now))

    def satvis(self, now):
        sats = self.sky(now)[:37]
        body = struct.pack("<III", 1, 1, len(sats))
        for prn, el, az, cno, e, n, u in sats:
            doppler = -3000.0 * math.cos(math.radians(el)) * math.sin(math.radians(az))
            body += struct.pack("<HhIdddd", prn, 0, 0, el, az, doppler, doppler)
        return self.frames.binary(MSG_SATVIS, body, self.gps_week_ms(now))

    def trackstat(self, now):
        sats = self.sky(now)[:31]
        pos_type = SOLUTIONS[self.solution][0]
        body = struct.pack("<IIfI", 0, pos_type, float(self.args.mask), 2 * len(sats))
        for prn, el, az, cno, e, n, u in sats:
            for signal, loss in ((0, 0.0), (1, 6.0)):
                status = 0x00001C04 if signal == 0 else 0x00B01C04
                body += struct.pack("<HhIdffffIf", prn, 0, status, 2.0e7 + 1.0e6 * (90 - el) / 90,
                                    0.0, cno - loss, 1000.0, 0.0, 0, 1.0)
        return self.frames.binary(MSG_TRACKSTAT, body, self.gps_week_ms(now))

    def psrdop(self, now):
        sats = self.sky(now)
        pdop, hdop, vdop = self.dop(sats)
        tdop = 0.6 * pdop
        gdop = math.sqrt(pdop * pdop + tdop * tdop)
        prns = [s[0] for s in sats]
        body = struct.pack("<ffffffI", gdop, pdop, hdop, hdop, tdop, float(self.args.mask), len(prns))
        body += b"".join(struct.pack("<I", p) for p in prns)
        return self.frames.binary(MSG_PSRDOP, body, self.gps_week_ms(now))

    def timelog(self, now):
        utc = time.gmtime(now)
        ms = int((now % 1) * 1000) + utc.tm_sec * 1000
        body = struct.pack("<IdddIBBBBII", 1, 0.0, 0.0, -float(LEAP_SECONDS), utc.tm_year,
                           utc.tm_mon, utc.tm_mday, utc.tm_hour, utc.tm_min, ms, 1)
        return self.frames.binary(MSG_TIME, body, self.gps_week_ms(now))

    def version(self, now):
        a = self.args
        comp = struct.pack("<I16s16s16s16s16s12s12s", 1, a.model.encode()[:16], a.serial.encode()[:16],
                           a.hardware.encode()[:16], a.firmware.encode()[:16], a.boot.encode()[:16],
                           time.strftime("%Y/%b/%d", time.gmtime(self.t0)).encode()[:12],
                           time.strftime("%H:%M:%S", time.gmtime(self.t0)).encode()[:12])
        return self.frames.binary(MSG_VERSION, struct.pack("<I", 1) + comp, self.gps_week_ms(now))

    def fix(self, now):
        return self.frames.binary(MSG_FIX, struct.pack("<Iddd", 0, 0.0, 0.0, 0.0), self.gps_week_ms(now))

    def gga(self, now):
        lat, lon, h = self.position(now)
        sats = self.sky(now)
        _, hdop, _ = self.dop(sats)
        quality = SOLUTIONS[self.solution][2] if len(sats) >= 4 else 0
        utc = time.gmtime(now)
        return nmea("GPGGA,%02d%02d%05.2f,%s,%s,%d,%02d,%.1f,%.3f,M,%.3f,M,%s,%s" % (
            utc.tm_hour, utc.tm_min, utc.tm_sec + now % 1, _dm(lat, True), _dm(lon, False),
            quality, len(sats), hdop, h - self.args.undulation, self.args.undulation,
            "1.0" if quality in (2, 4, 5) else "", "0000" if quality in (2, 4, 5) else ""))

    def gsa(self, now):
        sats = self.sky(now)
        pdop, hdop, vdop = self.dop(sats)
        prns = [("%02d" % s[0]) for s in sats if s[0] <= 32][:12]
        prns += [""] * (12 - len(prns))
        return nmea("GPGSA,A,%d,%s,%.1f,%.1f,%.1f" % (3 if len(sats) >= 4 else 1, ",".join(prns), pdop, hdop, vdop))

    def rmc(self, now):
        lat, lon, h = self.position(now)
        utc = time.gmtime(now)
        knots = self.args.speed * 3600.0 / 1852.0
        return nmea("GPRMC,%02d%02d%05.2f,A,%s,%s,%.2f,%.1f,%02d%02d%02d,0.0,E,A" % (
            utc.tm_hour, utc.tm_min, utc.tm_sec + now % 1, _dm(lat, True), _dm(lon, False),
            knots, self.args.heading % 360.0, utc.tm_mday, utc.tm_mon, utc.tm_year % 100))

    def produce(self, name, now):
        table = {
            "bestposb": self.bestpos, "bestpos": self.bestpos,
            "satvisb": self.satvis, "trackstatb": self.trackstat,
            "timeb": self.timelog, "versionb": self.version, "fixb": self.fix, "psrdopb": self.psrdop,
            "gpgga": self.gga, "gpgsa": self.gsa, "gprmc": self.rmc,
        }
        f = table.get(name)
        return f(now) if f else b""

    # commands --------------------------------------------------------
    def command(self, text):
        words = text.strip().lower().split()
        if not words:
            return b""
        now = time.time()
        verb = words[0]
        if verb == "log":
            args = words[1:]
            if args and args[0].startswith("com"):
                args = args[1:]
            if not args:
                return b"<ERROR:Invalid Message. Field = 2\r\n"
            name = args[0]
            trigger = args[1] if len(args) > 1 else "once"
            if name not in ("bestposb", "bestpos", "satvisb", "trackstatb", "timeb", "versionb", "psrdopb",
                            "fixb", "gpgga", "gpgsa", "gprmc", "basepos", "refstationidb"):
                return b"<ERROR:Invalid Message ID\r\n"
            out = b"<OK\r\n"
            if name in ("basepos", "refstationidb"):
                # a rover without corrections has no base station to report
                return out
            if trigger == "once":
                return out + self.produce(name, now)
            if trigger in ("ontime", "onchanged", "onnew"):
                period = 1.0
                if trigger == "ontime" and len(args) > 2:
                    try:
                        period = max(0.05, float(args[2]))
                    except ValueError:
                        return b"<ERROR:Invalid Message. Field = 4\r\n"
                self.logs[name] = [period, now]
                return out
            return b"<ERROR:Invalid Message. Field = 3\r\n"
        if verb == "unlogall":
            self.logs.clear()
            return b"<OK\r\n"
        if verb == "unlog":
            name = words[-1]
            self.logs.pop(name, None)
            return b"<OK\r\n"
        if verb in ("interfacemode", "ecutoff", "fix", "rtksource", "psrdiffsource", "com",
                    "saveconfig", "rtkreset", "freset", "reset", "dgpstxid", "sbascontrol"):
            if verb == "ecutoff" and len(words) > 1:
                try:
                    self.args.mask = float(words[1])
                except ValueError:
                    return b"<ERROR:Invalid Message. Field = 2\r\n"
            return b"<OK\r\n"
        return b"<ERROR:Invalid Message\r\n"

    def feed(self, data):
        out = b""
        self.line += data
        while True:
            cut = [i for i in (self.line.find(b"\r"), self.line.find(b"\n")) if i >= 0]
            if not cut:
                break
            i = min(cut)
            raw, self.line = self.line[:i], self.line[i + 1:]
            try:
                text = raw.decode("ascii")
            except UnicodeDecodeError:
                print("<- (binary) " + raw.hex(), flush=True)  # what reached the receiver
                continue  # binary request of another command set: not answered
            if text.strip():
                print("<- " + text.strip(), flush=True)
            if text.strip():
                out += self.command(text)
        if len(self.line) > 4096:
            self.line = b""
        return out

    def due(self):
        now = time.time()
        out = b""
        for name, entry in list(self.logs.items()):
            period, nxt = entry
            if now >= nxt:
                out += self.produce(name, now)
                entry[1] = nxt + period if nxt + period > now else now + period
        return out


def _dm(rad, is_lat):
    deg = abs(math.degrees(rad))
    d = int(deg)
    m = (deg - d) * 60.0
    hemi = ("N" if rad >= 0 else "S") if is_lat else ("E" if rad >= 0 else "W")
    return ("%02d%010.7f,%s" if is_lat else "%03d%010.7f,%s") % (d, m, hemi)


# ---------------------------------------------------------------- main
def main():
    p = argparse.ArgumentParser(description="GNSS receiver stand-in on a pseudo-terminal")
    p.add_argument("--link", default="/tmp/ttyGNSS", help="path of the program's end of the pty pair")
    p.add_argument("--start", default="30.5,114.3,25", help="start position: lat,lon (degrees),height (m)")
    p.add_argument("--speed", type=float, default=0.0, help="horizontal speed, m/s")
    p.add_argument("--heading", type=float, default=0.0, help="direction of motion, degrees from north")
    p.add_argument("--climb", type=float, default=0.0, help="vertical speed, m/s")
    p.add_argument("--solution", choices=sorted(SOLUTIONS), default="single", help="solution type reported")
    p.add_argument("--mask", type=float, default=10.0, help="elevation mask, degrees")
    p.add_argument("--undulation", type=float, default=0.0, help="geoid undulation, m")
    p.add_argument("--no-glonass", dest="glonass", action="store_false", help="track GPS only")
    p.add_argument("--station", default="", help="reference station id reported in positions")
    p.add_argument("--model", default="G2SB2G", help="model string of the version log")
    p.add_argument("--serial", default="", help="serial number of the version log")
    p.add_argument("--hardware", default="OEMV-2-1.00")
    p.add_argument("--firmware", default="3.500")
    p.add_argument("--boot", default="3.000")
    args = p.parse_args()
    if not args.serial:
        args.serial = "%08d" % (os.getpid() % 100000000)

    if not shutil.which("socat"):
        sys.exit("socat is needed (apt-get install socat)")
    inner = args.link + ".receiver"
    for path in (args.link, inner):
        if os.path.lexists(path):
            os.unlink(path)
    socat = subprocess.Popen(["socat", "pty,raw,echo=0,link=" + args.link, "pty,raw,echo=0,link=" + inner])
    for _ in range(100):
        if os.path.exists(args.link) and os.path.exists(inner):
            break
        time.sleep(0.05)
    else:
        socat.terminate()
        sys.exit("socat did not create the pty pair")

    def stop(*_):
        socat.terminate()
        try:
            socat.wait(2)
        except subprocess.TimeoutExpired:
            socat.kill()
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    fd = os.open(inner, os.O_RDWR | os.O_NOCTTY)
    rx = Receiver(args)
    print("receiver on %s (start %s, %.2f m/s heading %.1f)" % (args.link, args.start, args.speed, args.heading),
          flush=True)
    try:
        while socat.poll() is None:
            ready, _, _ = select.select([fd], [], [], 0.05)
            out = b""
            if ready:
                try:
                    data = os.read(fd, 4096)
                except OSError:
                    data = b""
                if data:
                    out += rx.feed(data)
            out += rx.due()
            if out:
                os.write(fd, out)
    finally:
        if socat.poll() is None:
            socat.terminate()
            socat.wait(2)


if __name__ == "__main__":
    main()
