#!/usr/bin/env python3
"""Stand-in for the smart pen (Akilli Kalem) on its serial line.

Answers both protocols the program speaks on one line (src/KalemHaberlesme.cs: wake-up 00
bytes and "AA AA cmd ... cs" frames; src/ZenvoroHaberlesme.cs: one ASCII command letter,
echo, '!' confirmation, data), told apart by their bytes. The pen's state (pen number,
clock as an offset from host time, battery, stored records, taught tags, last touched tag)
is kept in a JSON file, read again whenever it changed and written after every change.

  kalem.py serve TTY           answer on the pty TTY (the simulator end of the socat pair)
  kalem.py touch TAGID [-t N]  the pen touches tag TAGID now (hex, up to 16 digits, bytes
                               padded to 8 with 00); -t gives the type if the tag is not taught
  kalem.py touch -p CARDID     a PROX card: one hex digit per byte (8 digits, left-padded 0)
  kalem.py pil N               set the battery level (0-99 %)
  kalem.py show                print the state
State file: --state FILE, else $AK_D2_KALEM_STATE, else /tmp/ak_d2-kalem/kalem.json.
"""
import datetime
import fcntl
import json
import os
import select
import sys
import termios
import time
import tty

VARSAYILAN = {"kalemNo": 1, "saatFarki": 0, "pil": 85, "kayitlar": [], "tomlar": {},
              "sonDokunulan": ""}


def durum_yolu(argv):
    if "--state" in argv:
        i = argv.index("--state")
        yol = argv[i + 1]
        del argv[i:i + 2]
        return yol
    return os.environ.get("AK_D2_KALEM_STATE", "/tmp/ak_d2-kalem/kalem.json")


class Durum:
    """The state file, locked while read or written by either process."""

    def __init__(self, yol):
        self.yol = yol
        self.veri = None
        self.imza = None
        os.makedirs(os.path.dirname(os.path.abspath(yol)), exist_ok=True)

    def _kilit(self):
        f = open(self.yol + ".lock", "w")
        fcntl.flock(f, fcntl.LOCK_EX)
        return f

    def _imza(self):
        try:
            st = os.stat(self.yol)
            return (st.st_mtime_ns, st.st_size)
        except FileNotFoundError:
            return None

    def _yukle(self, zorla=False):
        if zorla or self.veri is None or self._imza() != self.imza:
            try:
                with open(self.yol) as f:
                    self.veri = json.load(f)
            except FileNotFoundError:
                self.veri = {}
            for k, v in VARSAYILAN.items():
                self.veri.setdefault(k, json.loads(json.dumps(v)))
            self.imza = self._imza()

    def oku(self):
        with self._kilit():
            self._yukle()
        return self.veri

    def degistir(self, islem):
        with self._kilit():
            self._yukle(zorla=True)
            islem(self.veri)
            gecici = self.yol + ".tmp"
            with open(gecici, "w") as f:
                json.dump(self.veri, f, indent=1)
            os.replace(gecici, self.yol)
            self.imza = self._imza()


def bcd(n):
    return ((n // 10) % 10) << 4 | (n % 10)


def bcd_coz(b):
    return (b >> 4) * 10 + (b & 0x0F)


def toplam(bs):
    return sum(bs) & 0xFF


def kalem_saati(v):
    return datetime.datetime.now() + datetime.timedelta(seconds=v["saatFarki"])


def saat_kur(v, yil, ay, gun, sa, dk, sn):
    try:
        hedef = datetime.datetime(yil, ay, gun, sa, dk, sn)
    except ValueError:
        return
    v["saatFarki"] = (hedef - datetime.datetime.now()).total_seconds()


def dokun(v, tag, tip=None):
    """A touch: the tag (8 bytes, hex) recorded at the pen's current time."""
    tag4 = tag[:8]
    if tip is None:
        tip = next((t["tip"] for t in v["tomlar"].values() if t["tag"] == tag4), 0)
    v["kayitlar"].append({"tag": tag, "zaman": kalem_saati(v).strftime("%Y-%m-%dT%H:%M:%S"),
                          "kalemNo": v["kalemNo"], "tip": tip})
    v["sonDokunulan"] = tag


class Kalem:
    def __init__(self, fd, durum):
        self.fd = fd
        self.durum = durum
        self.tampon = bytearray()   # bytes of a frame / confirmation being collected
        self.mod = None             # None: idle; "A": AA AA frame; b"i" etc.: B awaiting confirmation
        self.basla = 0.0
        self.kayitImleci = 0        # 0B rewinds, 0C reads on (protocol A)
        self.tomImleci = 0          # 0E rewinds, 0F reads on

    def yaz(self, bs):
        os.write(self.fd, bytes(bs))
        sys.stderr.write("%.3f <- %s\n" % (time.time() % 1000, bytes(bs).hex(" ")))

    def bayt(self, b):
        if self.mod is not None and time.monotonic() - self.basla > 2.5:
            self.mod, self.tampon = None, bytearray()
        if self.mod is None:
            self.bosta(b)
        elif self.mod == "A":
            self.tampon.append(b)
            t = self.tampon
            if len(t) == 2 and t[1] != 0xAA:
                self.mod, self.tampon = None, bytearray()
                self.bosta(b)
                return
            if len(t) >= 3:
                boy = {0x01: 11, 0x02: 10}.get(t[2], 6)
                if len(t) == boy:
                    self.mod, self.tampon = None, bytearray()
                    sys.stderr.write("%.3f -> %s\n" % (time.time() % 1000, bytes(t).hex(" ")))
                    if toplam(t[2:-1]) == t[-1]:
                        self.cerceve(bytes(t))
        else:
            self.tampon.append(b)
            gerek = {b"b": 8, b"y": 2}.get(self.mod, 1)
            if gerek == 1 and b != 0x21:
                self.mod, self.tampon = None, bytearray()
                self.bosta(b)
            elif len(self.tampon) == gerek:
                komut, veri = self.mod, bytes(self.tampon)
                self.mod, self.tampon = None, bytearray()
                sys.stderr.write("%.3f -> %s %s\n" % (time.time() % 1000, komut.decode(), veri.hex(" ")))
                self.zenvoro(komut, veri)

    def bosta(self, b):
        if b == 0x00:
            self.yaz([0x00])                       # wake-up byte answered by one byte
        elif b == 0xAA:
            self.mod, self.tampon, self.basla = "A", bytearray([b]), time.monotonic()
        elif bytes([b]) in (b"i", b"b", b"o", b"j", b"g", b"w", b"y", b"/"):
            self.mod, self.tampon, self.basla = bytes([b]), bytearray(), time.monotonic()
            self.yaz([b])                          # echo only; data after the confirmation
        elif b != 0x21:
            self.yaz(b"x")

    # ---- protocol A (KalemHaberlesme) ----
    def cerceve(self, t):
        k = t[2]
        v = self.durum.oku()
        cevap = None
        if k == 0x06:
            z = kalem_saati(v)
            veri = [bcd(z.year % 100), bcd(z.month), bcd(z.day), bcd(z.hour), bcd(z.minute), bcd(z.second)]
            cevap = t + bytes(veri + [toplam(veri)])
        elif k == 0x02:
            p = [bcd_coz(x) for x in t[3:9]]
            self.durum.degistir(lambda v: saat_kur(v, 2000 + p[0], p[1], p[2], p[3], p[4], p[5]))
            cevap = t + bytes([0x02, 0x02, 0x04])
        elif k == 0x08:
            n = v["kalemNo"] & 0xFF
            cevap = t + bytes([n, n, toplam([n, n])])
        elif k == 0x05:
            self.durum.degistir(lambda v: v.__setitem__("kalemNo", t[3]))
            cevap = t + bytes([t[3], t[3], toplam([t[3], t[3]])])
        elif k == 0x07:
            n = len(v["kayitlar"])
            veri = [n >> 8 & 0xFF, n & 0xFF]
            cevap = t + bytes(veri + [toplam(veri)])
        elif k == 0x0B:
            self.kayitImleci = 0
            cevap = t + bytes([0x0B, 0x0B, 0x16])
        elif k == 0x0C:
            if self.kayitImleci < len(v["kayitlar"]):
                r = v["kayitlar"][self.kayitImleci]
                self.kayitImleci += 1
                z = datetime.datetime.strptime(r["zaman"], "%Y-%m-%dT%H:%M:%S")
                i = self.kayitImleci
                veri = ([i >> 8 & 0xFF, i & 0xFF] + list(bytes.fromhex(r["tag"][:8])) +
                        [r["tip"] & 0xFF, z.month, bcd(z.day), bcd(z.hour), bcd(z.minute), 0])
                cevap = t + bytes(veri + [toplam(veri)])
        elif k == 0x03:
            self.kayitImleci = 0
            self.durum.degistir(lambda v: v.__setitem__("kayitlar", []))
            cevap = t + bytes([0x03, 0x03, 0x06])
        elif k == 0x09:
            if v["sonDokunulan"]:
                veri = list(bytes.fromhex(v["sonDokunulan"][:8]))
                cevap = t + bytes(veri + [toplam(veri)])
        elif k == 0x13:
            cevap = t + bytes(5)
        elif k == 0x01:
            sira = "%d" % (t[3] << 8 | t[4])
            self.durum.degistir(lambda v: v["tomlar"].__setitem__(sira, {"tag": t[5:9].hex().upper(), "tip": t[9]}))
            cevap = t
        elif k == 0x0A:
            n = len(v["tomlar"])
            veri = [n >> 8 & 0xFF, n & 0xFF]
            cevap = t + bytes(veri + [toplam(veri)])
        elif k == 0x0E:
            self.tomImleci = 0
            cevap = t + bytes([0x0E, 0x0E, 0x1C])
        elif k == 0x0F:
            siralar = sorted(v["tomlar"], key=int)
            if self.tomImleci < len(siralar):
                s = siralar[self.tomImleci]
                self.tomImleci += 1
                tom = v["tomlar"][s]
                veri = [int(s) >> 8 & 0xFF, int(s) & 0xFF] + list(bytes.fromhex(tom["tag"])) + [tom["tip"]]
                cevap = t + bytes(veri + [toplam(veri)])
        if cevap is not None:
            self.yaz(cevap)

    # ---- protocol B (ZenvoroHaberlesme) ----
    def zenvoro(self, komut, veri):
        v = self.durum.oku()
        if komut == b"i":
            z = kalem_saati(v)
            self.yaz([bcd(z.hour), bcd(z.minute), bcd(z.second), bcd(z.day), bcd(z.month),
                      bcd(z.year % 100), z.isoweekday(), 0x21])
        elif komut == b"b":
            p = [bcd_coz(x) for x in veri[:6]]
            self.durum.degistir(lambda v: saat_kur(v, 2000 + p[5], p[4], p[3], p[0], p[1], p[2]))
            self.yaz(b"!")
        elif komut == b"o":
            self.yaz(str(len(v["kayitlar"])).encode() + b"!")
        elif komut == b"j":
            dokum = bytearray()
            for r in v["kayitlar"]:
                z = datetime.datetime.strptime(r["zaman"], "%Y-%m-%dT%H:%M:%S")
                dokum += bytes.fromhex(r["tag"]) + bytes([
                    bcd(z.hour), bcd(z.minute), bcd(z.second), bcd(z.day), bcd(z.month),
                    bcd(z.year % 100), bcd(r["kalemNo"] % 100), 0, 0])
            # Sent in two halves, "dokumArasi" seconds apart (0 unless the state file sets it).
            self.yaz(dokum[:len(dokum) // 2])
            time.sleep(v.get("dokumArasi", 0))
            self.yaz(dokum[len(dokum) // 2:] + b"!")
        elif komut == b"g":
            self.kayitImleci = 0
            self.durum.degistir(lambda v: v.__setitem__("kayitlar", []))
            self.yaz(b"!")
        elif komut == b"w":
            self.yaz([bcd(v["kalemNo"] % 100), 0x21])
        elif komut == b"y":
            self.durum.degistir(lambda v: v.__setitem__("kalemNo", bcd_coz(veri[0])))
            self.yaz(b"!")
        elif komut == b"/":
            self.yaz(("%02d!" % max(0, min(99, v["pil"]))).encode())


def serve(yol, durum):
    fd = os.open(yol, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    termios.tcflush(fd, termios.TCIOFLUSH)
    durum.oku()
    kalem = Kalem(fd, durum)
    sys.stderr.write("kalem: serving %s, state %s\n" % (yol, durum.yol))
    sys.stderr.flush()
    while True:
        select.select([fd], [], [])
        try:
            gelen = os.read(fd, 4096)
        except OSError:
            time.sleep(0.05)
            continue
        for b in gelen:
            kalem.bayt(b)
        sys.stderr.flush()


def main(argv):
    durum = Durum(durum_yolu(argv))
    if len(argv) >= 3 and argv[1] == "serve":
        serve(argv[2], durum)
    elif len(argv) >= 3 and argv[1] == "touch":
        tip = None
        if "-t" in argv:
            i = argv.index("-t")
            tip = int(argv[i + 1])
            del argv[i:i + 2]
        if argv[2] == "-p":
            tag = "".join("0" + c for c in argv[3].upper().rjust(8, "0")[:8])
        else:
            tag = argv[2].upper()
            if len(tag) % 2:
                tag = "0" + tag
            tag = tag.ljust(16, "0")[:16]
        bytes.fromhex(tag)
        durum.degistir(lambda v: dokun(v, tag, tip))
        print("touched %s" % tag)
    elif len(argv) == 3 and argv[1] == "pil":
        durum.degistir(lambda v: v.__setitem__("pil", int(argv[2])))
    elif len(argv) == 2 and argv[1] == "show":
        print(json.dumps(durum.oku(), indent=1))
    else:
        sys.stderr.write(__doc__)
        return 2
    return 0


if __name__ == "__main__":
    sys.exit(main(sys.argv))
