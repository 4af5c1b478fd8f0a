#!/usr/bin/env python3
"""Stand-in for the SMTP server that the agent's and the manager's EmailSender (015) sends
through (files mailed on request, the manager's test message).

It listens on 127.0.0.1 only, plain SMTP without sign-in (Python's smtpd). Each message it
receives is kept: appended to the file given with --out as one JSON line
{"from": ..., "to": [...], "data": the message as sent}.

usage: mail_stub.py --out messages.jsonl [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import json
import warnings

with warnings.catch_warnings():
    warnings.simplefilter("ignore", DeprecationWarning)
    import asyncore
    import smtpd


class KeepingServer(smtpd.SMTPServer):
    def __init__(self, address, out):
        super().__init__(address, None, decode_data=True)
        self.out = out

    def process_message(self, peer, mailfrom, rcpttos, data, **kwargs):
        with open(self.out, "a", encoding="utf-8") as kept:
            kept.write(json.dumps({"from": mailfrom, "to": rcpttos, "data": data}) + "\n")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--out", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    server = KeepingServer(("127.0.0.1", args.port), args.out)
    print("listening on %d" % server.socket.getsockname()[1], flush=True)
    try:
        asyncore.loop()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
