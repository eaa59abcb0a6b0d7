#!/usr/bin/env python3
"""Stand-in for the TNC, a device: not part of the program.

It makes a pseudo-terminal, links the program's end of it to the name given (such as
/dev/ttyUSB0, which the program's port list shows), and for each line of hex on standard input
writes one AX.25 UI frame (control 0x03, PID 0xF0) whose information field is those bytes, in
KISS framing with FEND and FESC escaped. Python's standard library only.

    python3 stubs/tnc.py /dev/ttyUSB0 [DESTINATION [SOURCE]]
"""
import argparse
import os
import pty
import sys
import tty

FEND, FESC, TFEND, TFESC = 0xC0, 0xDB, 0xDC, 0xDD


def address(callsign, last):
    """One 7-octet address entry: the callsign shifted left one bit, then the SSID octet."""
    octets = bytes(c << 1 for c in callsign.upper().ljust(6)[:6].encode("ascii"))
    return octets + bytes([0x61 if last else 0xE0])


def kiss_frame(destination, source, info):
    frame = address(destination, False) + address(source, True) + bytes([0x03, 0xF0]) + info
    escaped = frame.replace(bytes([FESC]), bytes([FESC, TFESC])).replace(bytes([FEND]), bytes([FESC, TFEND]))
    return bytes([FEND, 0x00]) + escaped + bytes([FEND])


def main():
    parser = argparse.ArgumentParser(description="TNC stand-in on a pseudo-terminal")
    parser.add_argument("link", help="name for the program's end, such as /dev/ttyUSB0")
    parser.add_argument("destination", nargs="?", default="CQ")
    parser.add_argument("source", nargs="?", default="NOCALL")
    args = parser.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    print("TNC stand-in on %s (%s): type a packet as a line of hex" % (args.link, os.ttyname(slave)), flush=True)
    try:
        for line in sys.stdin:
            try:
                info = bytes.fromhex(line.strip())
            except ValueError:
                print("not hex: %s" % line.strip(), flush=True)
                continue
            if info:
                os.write(master, kiss_frame(args.destination, args.source, info))
                print("sent %d bytes" % len(info), flush=True)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.link)


if __name__ == "__main__":
    main()
