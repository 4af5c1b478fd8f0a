#!/usr/bin/env python3
"""Stand-in for the syslog server that the agent's SyslogNotifier (its alerts) and periodic syslog
report (004's SyslogClient, BSD syslog over UDP) send to.

It listens on 127.0.0.1 only, UDP. Each datagram it receives ("<PRI>Mmm dd hh:mm:ss HOST TAG: TEXT")
is kept: appended as one line to the file given with --out, with the facility and severity its
priority names.

usage: syslog_stub.py --out messages.txt [--port 0]
Prints "listening on PORT" once it receives.
"""
import argparse
import re
import socket


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--out", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    server = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    server.bind(("127.0.0.1", args.port))
    print("listening on %d" % server.getsockname()[1], flush=True)
    while True:
        text = server.recv(65535).decode("utf-8", "replace")
        priority = re.match(r"<(\d+)>", text)
        code = int(priority.group(1)) if priority else 13
        with open(args.out, "a", encoding="utf-8") as kept:
            kept.write("facility=%d severity=%d %s\n" % (code // 8, code % 8, text))


if __name__ == "__main__":
    main()
