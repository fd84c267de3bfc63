#!/usr/bin/env python3
"""Stand-in for a card reader on a serial line (a device, not rebuilt here).

It opens a pseudo-terminal, links its far end at the path that the program's COM setting names,
and answers the frames addressed to the one series given on its command line, holding its master
cards and its permission list in memory. Frame, both ways:
0x7E | target (4 bytes, big-endian) | function | length n | n data bytes | XOR of target..data.
Mono's SerialPort needs stubs/ptyshim.so preloaded to open the pseudo-terminal.

Usage: python3 stubs/reader.py PORT_PATH SERIES
"""
import os
import signal
import sys
import tty

HEAD = 0x7E
FD_SEC_PROGRAM, FR_SEC_PROGRAM, FC_SEC_PROGRAM, FP_USER_ADD = 0x01, 0x03, 0x04, 0x06
OK, REFUSED = b"\x00", b"\x01"


def xor(data):
    check = 0
    for b in data:
        check ^= b
    return check


def frame(series, func, data):
    body = series.to_bytes(4, "big") + bytes([func, len(data)]) + data
    return bytes([HEAD]) + body + bytes([xor(body)])


def cards(data):
    """Card numbers of "n, cards" as integers."""
    return [int.from_bytes(data[1 + 4 * i:5 + 4 * i], "big") for i in range(data[0])]


class Reader:
    def __init__(self):
        self.master_cards = []
        self.permissions = set()

    def answer(self, func, data):
        if func == FC_SEC_PROGRAM:
            wanted = cards(data)
            if len(wanted) > 3:
                return REFUSED
            self.master_cards = wanted
            return OK
        if func == FR_SEC_PROGRAM:
            return bytes([len(self.master_cards)]) + b"".join(c.to_bytes(4, "big") for c in self.master_cards)
        if func == FD_SEC_PROGRAM:
            dropped = cards(data)
            if any(c not in self.master_cards for c in dropped):
                return REFUSED
            self.master_cards = [c for c in self.master_cards if c not in dropped]
            return OK
        if func == FP_USER_ADD:
            op, clear, listed = data[0], data[1], cards(data[2:])
            if clear:
                self.permissions.clear()
            elif op == 0:
                self.permissions.update(listed)
            elif any(c not in self.permissions for c in listed):
                return REFUSED
            else:
                self.permissions.difference_update(listed)
            return OK
        return None


def main():
    path, series = sys.argv[1], int(sys.argv[2])
    if os.path.lexists(path):
        os.remove(path)
    master, slave = os.openpty()
    tty.setraw(slave)
    os.symlink(os.ttyname(slave), path)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("reader %d on %s" % (series, path), flush=True)
    reader, buf = Reader(), b""
    try:
        while True:
            buf += os.read(master, 1024)
            while True:
                start = buf.find(bytes([HEAD]))
                if start < 0:
                    buf = b""
                    break
                buf = buf[start:]
                if len(buf) < 8 or len(buf) < 8 + buf[6]:
                    break
                n = buf[6]
                body, check, buf = buf[1:7 + n], buf[7 + n], buf[8 + n:]
                target, func, data = int.from_bytes(body[:4], "big"), body[4], body[6:]
                if xor(body) != check or target != series:
                    continue
                reply = reader.answer(func, data)
                if reply is not None:
                    os.write(master, frame(series, func, reply))
    finally:
        if os.path.islink(path):
            os.remove(path)


if __name__ == "__main__":
    main()
