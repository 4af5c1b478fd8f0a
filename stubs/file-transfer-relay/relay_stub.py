#!/usr/bin/env python3
"""Stand-in for the file-transfer relay that the agent's FileTransferClient (004) talks to: the
relay a browser's file transfer with a computer goes through.

It listens on 127.0.0.1 only, plain HTTP. Every transfer is a URL path on it and is opened with the
agent key of the transfer (the X-MMAgentKey header); a request without it is answered 401.
- POST <path>: the agent uploads a file (the body; its name in X-MMAgentLogFileName as
  "filename=<escaped name>"); the relay keeps it for the path and answers 200.
- GET <path>: the agent downloads the file kept for the path, with its size in x-ms-meta-size;
  404 when none is kept.
- DELETE <path>: the agent ends the transfer with an error type (x-mm-file-transfer-error-type);
  the relay drops the file and answers 200.
- PUT /admin<path> (no key): keeps the body as the file a browser hands the agent at <path>.
- GET /admin/transfers: each path's file name, size and, for an ended transfer, its error type.

usage: relay_stub.py [--port 0]
Prints "listening URL" once it accepts connections.
"""
import argparse
import json
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


def make_handler(files, ended, lock):
    class Handler(BaseHTTPRequestHandler):
        def log_message(self, *args):
            pass

        def reply(self, status, body=b"", headers=None):
            self.send_response(status)
            for name, value in (headers or {}).items():
                self.send_header(name, value)
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def body(self):
            return self.rfile.read(int(self.headers.get("Content-Length", 0)))

        def keyed(self):
            if not self.headers.get("X-MMAgentKey"):
                self.reply(401)
                return False
            return True

        def do_POST(self):
            if self.keyed():
                name = self.headers.get("X-MMAgentLogFileName", "")
                name = urllib.parse.unquote(name[len("filename="):]) if name.startswith("filename=") else name
                with lock:
                    files[self.path] = (name, self.body())
                self.reply(200)

        def do_PUT(self):
            if self.path.startswith("/admin/"):
                with lock:
                    files[self.path[len("/admin"):]] = ("", self.body())
                self.reply(200)
            else:
                self.reply(404)

        def do_GET(self):
            if self.path == "/admin/transfers":
                with lock:
                    listing = {path: {"name": name, "size": len(data)} for path, (name, data) in files.items()}
                    for path, error in ended.items():
                        listing.setdefault(path, {})["error"] = error
                self.reply(200, json.dumps(listing).encode(), {"Content-Type": "application/json"})
            elif self.keyed():
                with lock:
                    kept = files.get(self.path)
                if kept is None:
                    self.reply(404)
                else:
                    self.reply(200, kept[1], {"x-ms-meta-size": str(len(kept[1])), "Content-Type": "application/octet-stream"})

        def do_DELETE(self):
            if self.keyed():
                with lock:
                    files.pop(self.path, None)
                    ended[self.path] = int(self.headers.get("x-mm-file-transfer-error-type", "0"))
                self.reply(200)

    return Handler


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler({}, {}, threading.Lock()))
    print("listening http://127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
