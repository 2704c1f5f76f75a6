#!/usr/bin/env python3
"""Stand-in for the servo drive (Python 3 standard library only).

Opens a pseudo-terminal in raw mode, links its slave side at PORTPATH (default /dev/ttyUSB-sim)
and answers as Modbus RTU slave 1 at any baud rate:
- FC 03/06/16 on 65536 holding registers kept in memory; a bad CRC gets no reply, an unknown
  function an exception reply (code 1).
- FC 0x7F Q-command frames (slave, 0x7F, 2-byte big-endian length, text, CRC): no reply; the text
  is appended as a line to the file given by --qlog.
- Live values: 0x2000 DriverNo (0x0101), 0x2001 VersionNo (101), 0x2002 BusVoltage (~2400),
  0x2003/0x2004 given/feedback speed, 0x2005-0x2006 and 0x2007-0x2008 input/output pulses (two
  words, low first), 0x2009 position error, 0x200A MotorStatus (memory). The BUS1 drive's polled
  words lie in 0-12: 0 DriverNo, 1 VersionNo, 2 BusVoltage, 3 feedback speed, 4 MotorStatus (memory).
- Flash: 0x7E=1 restores the start-up image, 0x7D=1 saves the image, 0x7C=1 reloads the saved
  image, register 43: 1 restore, 2 save. Each command register reads back 0.
- Scope (registers 105-110, data at 200): DataLogFlag(108)=1 fills 2000 words per channel at
  200 and sets the flag to 2; SampleType(110)=1 streams SampleNumber(109) frames, each a 0x01
  start byte and 13 bytes (int32 command pulse, int32 feedback pulse, int16 command speed,
  int16 feedback speed, byte 10), one every 2 ms; writing SampleNumber=0 stops the stream.
Usage: python3 stubs/drive_sim.py [PORTPATH] [--qlog FILE]
"""
import argparse
import math
import os
import pty
import random
import select
import signal
import struct
import sys
import time
import tty

SLAVE = 1
GAP = 0.05  # 帧间隔：无数据超过此时长即视为一帧结束
DATALOG_FLAG, SAMPLE_NUMBER, SAMPLE_TYPE, REQUEST_ADDR, REQUEST_NUM = 108, 109, 110, 200, 2000
COMMANDS = (0x7E, 0x7D, 0x7C, 43)


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


class Drive:
    def __init__(self, fd, qlog):
        self.fd, self.qlog = fd, qlog
        self.regs = [0] * 65536
        self.regs[0x2000], self.regs[0x2001] = 0x0101, 101
        self.regs[0], self.regs[1] = 0x0101, 101
        self.factory = self.regs[:]
        self.saved = self.regs[:]
        self.t0 = time.monotonic()
        self.stream_sent, self.next_frame = None, 0.0

    def live(self):
        t = time.monotonic() - self.t0
        given = int(1000 * math.sin(t / 2))
        feedback = given + random.randint(-5, 5)
        pulses = int(500 * t)
        error = random.randint(0, 3)
        values = (2400 + random.randint(-10, 10), given, feedback, pulses, pulses >> 16, pulses - error,
                  (pulses - error) >> 16, error)
        for i, v in enumerate(values):
            self.regs[0x2002 + i] = v & 0xFFFF
        self.regs[2], self.regs[3] = self.regs[0x2002], self.regs[0x2004]

    def write(self, address, values):
        for i, v in enumerate(values):
            self.regs[(address + i) & 0xFFFF] = v
        restore = self.regs[0x7E] == 1 or self.regs[43] == 1
        save = self.regs[0x7D] == 1 or self.regs[43] == 2
        reload = self.regs[0x7C] == 1
        for a in COMMANDS:
            self.regs[a] = 0
        if restore:
            self.regs = self.factory[:]
        if save:
            self.saved = self.regs[:]
        if reload:
            self.regs = self.saved[:]
        if self.regs[DATALOG_FLAG] == 1:
            for k in range(2 * REQUEST_NUM):
                self.regs[REQUEST_ADDR + k] = int(1000 * math.sin(2 * math.pi * k / 250)) & 0xFFFF
            self.regs[DATALOG_FLAG] = 2
        if address <= SAMPLE_TYPE < address + len(values) and self.regs[SAMPLE_TYPE] == 1:
            self.stream_sent, self.next_frame = 0, time.monotonic()

    def reply(self, body):
        os.write(self.fd, body + crc16(body))

    def handle(self, frame):
        if frame[0] != SLAVE or len(frame) < 4 or crc16(frame[:-2]) != frame[-2:]:
            return
        fc = frame[1]
        if fc == 3:
            address, count = struct.unpack(">HH", frame[2:6])
            self.live()
            data = [self.regs[(address + i) & 0xFFFF] for i in range(count)]
            self.reply(bytes([SLAVE, 3, (2 * count) & 0xFF]) + struct.pack(">%dH" % count, *data))
        elif fc == 6:
            address, value = struct.unpack(">HH", frame[2:6])
            self.write(address, [value])
            self.reply(frame[:6])
        elif fc == 16:
            address, count = struct.unpack(">HH", frame[2:6])
            self.write(address, struct.unpack(">%dH" % count, frame[7:7 + 2 * count]))
            self.reply(frame[:6])
        elif fc == 0x7F:
            if self.qlog:
                with open(self.qlog, "a", encoding="latin-1") as f:
                    f.write(frame[4:-2].decode("latin-1") + "\n")
        else:
            self.reply(bytes([SLAVE, fc | 0x80, 1]))

    def serve(self, buf, idle):
        """Handles every whole frame at the start of buf; returns what is left."""
        while len(buf) >= 2:
            fc = buf[1]
            if fc in (3, 6):
                need = 8
            elif fc == 16:
                need = 9 + buf[6] if len(buf) >= 7 else 0
            elif fc == 0x7F:
                need = 6 + (buf[2] << 8 | buf[3]) if len(buf) >= 4 else 0
            else:
                need = len(buf) if idle else 0  # 未知功能码：以帧间隔为界
            if need == 0 or len(buf) < need:
                break
            self.handle(buf[:need])
            buf = buf[need:]
        return b"" if idle else buf

    def stream(self, now):
        if self.stream_sent is None or now < self.next_frame:
            return
        if self.stream_sent >= self.regs[SAMPLE_NUMBER]:
            self.stream_sent = None
            return
        k = self.stream_sent
        speed = int(1000 * math.sin(k / 50))
        command = int(-50000 * math.cos(k / 50))
        frame = struct.pack(">iihhB", command, command - speed // 20, speed, speed * 98 // 100, 10)
        os.write(self.fd, b"\x01" + frame)
        self.stream_sent += 1
        self.next_frame = now + 0.002


def main():
    parser = argparse.ArgumentParser(description="Simulated servo drive (Modbus RTU slave 1)")
    parser.add_argument("port", nargs="?", default="/dev/ttyUSB-sim")
    parser.add_argument("--qlog", help="file that receives each Q command as a line")
    args = parser.parse_args()
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    drive = Drive(master, args.qlog)
    buf, last = b"", time.monotonic()
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 0.001 if drive.stream_sent is not None else 0.01)
            now = time.monotonic()
            if ready:
                buf += os.read(master, 4096)
                last = now
            buf = drive.serve(buf, now - last > GAP)
            drive.stream(now)
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
