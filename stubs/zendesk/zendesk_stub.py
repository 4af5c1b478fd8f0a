#!/usr/bin/env python3
"""Stand-in for the help desk REST API that 015's ZenDeskConnection calls (the agent's and the
manager's help desk tickets).

It listens on 127.0.0.1 only, plain HTTP. POST /api/v2/tickets.json creates a ticket from
{"ticket": {"subject", "comment": {"body"}, "requester": {"name", "email"}, "priority"}} and answers
201 with the ticket and its new id; GET /api/v2/tickets.json lists the tickets created so far. Both
need Basic authentication as one of the agents in the JSON file given with --data
({"agents": [{"email": ..., "password": ..., "token": ...}]}): "email:password", or
"email/token:token" for an API token; anything else is answered 401. A ticket without a subject or
a comment body is answered 422, an unknown priority too (urgent, high, normal, low).

usage: zendesk_stub.py --data agents.json [--port 0]
Prints "listening URL" once it accepts connections.
"""
import argparse
import base64
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PRIORITIES = ("urgent", "high", "normal", "low")


def make_handler(agents, tickets, lock):
    class Handler(BaseHTTPRequestHandler):
        def log_message(self, *args):
            pass

        def reply(self, status, body):
            data = json.dumps(body).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def signed_in(self):
            header = self.headers.get("Authorization", "")
            if not header.startswith("Basic "):
                return None
            try:
                user, _, secret = base64.b64decode(header[6:]).decode("utf-8").partition(":")
            except ValueError:
                return None
            for agent in agents:
                if user == agent["email"] and secret == agent.get("password"):
                    return agent
                if user == agent["email"] + "/token" and secret == agent.get("token"):
                    return agent
            return None

        def do_GET(self):
            if self.path.split("?")[0] != "/api/v2/tickets.json":
                return self.reply(404, {"error": "InvalidEndpoint"})
            if self.signed_in() is None:
                return self.reply(401, {"error": "Couldn't authenticate you"})
            with lock:
                self.reply(200, {"tickets": list(tickets), "count": len(tickets)})

        def do_POST(self):
            if self.path.split("?")[0] != "/api/v2/tickets.json":
                return self.reply(404, {"error": "InvalidEndpoint"})
            agent = self.signed_in()
            length = int(self.headers.get("Content-Length", "0"))
            body = self.rfile.read(length)
            if agent is None:
                return self.reply(401, {"error": "Couldn't authenticate you"})
            try:
                ticket = json.loads(body.decode("utf-8"))["ticket"]
            except (ValueError, KeyError, TypeError):
                return self.reply(400, {"error": "Unprocessable JSON"})
            description = (ticket.get("comment") or {}).get("body")
            priority = ticket.get("priority")
            if not ticket.get("subject") or not description or (priority is not None and priority not in PRIORITIES):
                return self.reply(422, {"error": "RecordInvalid", "description": "Record validation errors"})
            with lock:
                created = {
                    "id": len(tickets) + 1,
                    "subject": ticket["subject"],
                    "description": description,
                    "priority": priority,
                    "requester": ticket.get("requester"),
                    "submitter": agent["email"],
                }
                tickets.append(created)
            self.reply(201, {"ticket": created})

    return Handler


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        agents = json.load(f)["agents"]
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler(agents, [], threading.Lock()))
    print("listening http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    return 0


if __name__ == "__main__":
    sys.exit(main())
