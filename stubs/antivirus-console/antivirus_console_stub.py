#!/usr/bin/env python3
"""Stand-in for the antivirus management console server (the one 015_RalleZa's Management.ERA.
ERAManager reads clients, scans, threats and licences from; the real one is a Windows server
reached through the console's API).

It serves HTTP on 127.0.0.1 only and answers the calls that ConsoleApiClient.cs (beside this file)
posts as {"operation": ..., "parameters": {...}} from the JSON file given with --data (see
data.json): {"accounts": [{"username", "password", "windows"}], "serverVersion",
"currentSignatureDb", "licenses": [...], "clients": [{..., "threats": [...], "scans": [...]}]}.
A login is Basic authentication of an account whose "windows" flag matches the
X-Windows-Authentication header; anything else gets 401. A failing call gets 400 {"error": ...}.
Licences are reported exactly as the file gives them.

  GetServerInfo                       version, client count, clients with threats
  GetLicenses                         the licences
  GetClients {withThreats}            the clients (without their threats and scans)
  GetClient {id}                      one client
  GetScans {clientId}                 its scans, newest first (without their logs)
  GetScan {id}                        one scan with its log
  RunTask {clientId, task}            "Scan" records a scan of the client that finds its threats;
                                      "UpdateSignatures" brings it to the current signature database
  GetThreats                          every client's threats

usage: antivirus_console_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import base64
import json
import sys
import threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


class CallError(Exception):
    pass


def plain(item):
    return {k: v for k, v in item.items() if not isinstance(v, list)}


class Console:
    def __init__(self, data):
        self.lock = threading.Lock()
        self.data = data

    def allowed(self, headers):
        windows = headers.get("X-Windows-Authentication", "false").lower() == "true"
        for a in self.data.get("accounts", []):
            login = "%s:%s" % (a["username"], a["password"])
            if headers.get("Authorization") == "Basic " + base64.b64encode(login.encode("utf-8")).decode("ascii"):
                return a.get("windows", False) == windows
        return False

    def client(self, id_):
        found = [c for c in self.data["clients"] if str(c["Id"]) == str(id_)]
        if not found:
            raise CallError("Client %s was not found." % id_)
        return found[0]

    def call(self, op, p):
        clients = self.data["clients"]
        with self.lock:
            if op == "GetServerInfo":
                return [{"ServerVersion": self.data["serverVersion"], "ClientCount": len(clients),
                         "ClientsWithThreats": sum(1 for c in clients if c.get("threats"))}]
            if op == "GetLicenses":
                return self.data.get("licenses", [])
            if op == "GetClients":
                found = [c for c in clients if c.get("threats")] if p.get("withThreats") else clients
                return [dict(plain(c), ThreatCount=len(c.get("threats", []))) for c in found]
            if op == "GetClient":
                return [plain(self.client(p["id"]))]
            if op == "GetScans":
                scans = self.client(p["clientId"]).get("scans", [])
                return [plain(s) for s in sorted(scans, key=lambda s: s["Date"], reverse=True)]
            if op == "GetScan":
                for c in clients:
                    for s in c.get("scans", []):
                        if str(s["Id"]) == str(p["id"]):
                            return [dict(s, ClientId=c["Id"])]
                raise CallError("Scan %s was not found." % p["id"])
            if op == "RunTask":
                c = self.client(p["clientId"])
                if p["task"] == "Scan":
                    threats = c.get("threats", [])
                    ids = [s["Id"] for cl in clients for s in cl.get("scans", [])]
                    c.setdefault("scans", []).append({
                        "Id": max(ids, default=0) + 1, "Date": datetime.utcnow().isoformat(timespec="seconds"),
                        "Scanned": c.get("files", 0), "Infected": len(threats), "Cleaned": 0,
                        "Log": ["%s - %s" % (t["Name"], t["Threat"]) for t in threats]})
                    return []
                if p["task"] == "UpdateSignatures":
                    c["VirusSignatureDb"] = self.data["currentSignatureDb"]
                    return []
                raise CallError("Unknown task '%s'." % p["task"])
            if op == "GetThreats":
                return [dict(t, ClientId=c["Id"], ClientName=c["Name"], ProductName=c["ProductName"])
                        for c in clients for t in c.get("threats", [])]
        raise CallError("Unknown operation '%s'." % op)


class Handler(BaseHTTPRequestHandler):
    console = None

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        if not self.console.allowed(self.headers):
            self.send_response(401)
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        try:
            self.reply(200, self.console.call(request["operation"], request.get("parameters") or {}))
        except (CallError, KeyError) as e:
            self.reply(400, {"error": str(e)})

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        Handler.console = Console(json.load(f))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
