#!/usr/bin/env python3
"""Stand-in for the Exchange management shell endpoint (the remote PowerShell session that
015_RalleZa's Management.Exchange class runs its cmdlets in; the real one is a Windows server).

It serves HTTP on 127.0.0.1 only, wants Basic authentication with the user and password of the
JSON file given with --data, and runs the cmdlets that RemoteShell.cs (beside this file) posts as
{"command": "Get-Queue", "parameters": {...}} over the objects of that file, answering a JSON array
of objects, 401 for a wrong login, and 400 {"error": ...} for a failing cmdlet. The file holds
{"username", "password", "objects": {"<Noun>": [{...}, ...]}}; see data.json beside this file.

  Get-<Noun>      the objects of that noun; -Identity, -Server, -Database select, -Anr matches a part
                  of the name, -ResultSize limits ("Unlimited" or a number)
  Set-<Noun>      sets the other parameters on the one object -Identity names
  Test-<Noun>     the records of that noun (e.g. ServiceHealth) the parameters select, as Get
  Suspend-/Resume-/Retry-Queue, Mount-/Dismount-Database, Move-ActiveMailboxDatabase -ActivateOnServer
                  change the named object's state
-DomainController and switches such as -Status only steer the real shell and are ignored.

usage: exchange_shell_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import base64
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

IGNORED = {"domaincontroller", "status", "confirm"}
IDENTITY_FIELDS = ("Identity", "Name", "Alias", "UserPrincipalName")
STATE_VERBS = {
    ("Suspend", "Queue"): ("Queue", "Status", "Suspended"),
    ("Resume", "Queue"): ("Queue", "Status", "Ready"),
    ("Retry", "Queue"): ("Queue", "Status", "Retry"),
    ("Mount", "Database"): ("MailboxDatabase", "Mounted", True),
    ("Dismount", "Database"): ("MailboxDatabase", "Mounted", False),
}


class CmdletError(Exception):
    pass


def same(a, b):
    return a is not None and str(a).lower() == str(b).lower()


def matches(obj, key, value):
    if key == "identity":
        # test results (e.g. ReplicationHealth) have no identity of their own: their server is it
        fields = IDENTITY_FIELDS if "Identity" in obj or "Name" in obj else ("Server",)
        return any(same(obj.get(f), value) for f in fields)
    if key == "anr":
        text = str(value).lower()
        return any(text in str(obj.get(f, "")).lower() for f in IDENTITY_FIELDS + ("DisplayName",))
    field = next((f for f in obj if f.lower() == key), None)
    return field is not None and same(obj[field], value)


class Organization:
    def __init__(self, data):
        self.lock = threading.Lock()
        self.username = data["username"]
        self.password = data["password"]
        self.objects = data.get("objects", {})

    def select(self, noun, params):
        if noun not in self.objects:
            raise CmdletError("The term '%s' is not recognized as the name of a cmdlet." % noun)
        found = list(self.objects[noun])
        size = None
        for key, value in params.items():
            k = key.lower()
            if k in IGNORED or value is None or value == "":
                continue
            if k == "resultsize":
                size = None if str(value).lower() == "unlimited" else int(value)
                continue
            found = [o for o in found if matches(o, k, value)]
        return found if size is None else found[:size]

    def one(self, noun, identity):
        found = [o for o in self.objects.get(noun, []) if matches(o, "identity", identity)]
        if not found:
            raise CmdletError("The operation couldn't be performed because object '%s' couldn't be found." % identity)
        return found[0]

    def run(self, command, params):
        verb, _, noun = command.partition("-")
        with self.lock:
            if verb in ("Get", "Test"):
                return self.select(noun, params)
            if verb == "Set":
                obj = self.one(noun, params.get("Identity"))
                for key, value in params.items():
                    if key != "Identity" and key.lower() not in IGNORED:
                        obj[key] = value
                return []
            if (verb, noun) in STATE_VERBS:
                kind, field, value = STATE_VERBS[(verb, noun)]
                self.one(kind, params.get("Identity"))[field] = value
                return []
            if command == "Move-ActiveMailboxDatabase":
                self.one("MailboxDatabase", params.get("Identity"))["Server"] = params["ActivateOnServer"]
                return []
        raise CmdletError("The term '%s' is not recognized as the name of a cmdlet." % command)


class Handler(BaseHTTPRequestHandler):
    org = None

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        login = self.headers.get("Authorization", "")
        expected = "Basic " + base64.b64encode(("%s:%s" % (self.org.username, self.org.password)).encode("utf-8")).decode("ascii")
        if login != expected:
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="PowerShell"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        try:
            self.reply(200, self.org.run(request["command"], request.get("parameters") or {}))
        except (CmdletError, KeyError, ValueError) as e:
            self.reply(400, {"error": str(e)})

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        Handler.org = Organization(json.load(f))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
