#!/usr/bin/env python3
"""Stand-in for the incident service's events API that the agent's PagerDutyConnection (004)
calls to trigger incidents.

It listens on 127.0.0.1 only, plain HTTP. POST .../create_event.json takes
{"service_key", "event_type", "description"}: an event of a known service key (given with --keys)
of type trigger, acknowledge or resolve, with a description, is kept and answered 200 with
{"status": "success", "incident_key": ...}; anything else is answered 400 with the errors. GET
/events lists the events kept so far, oldest first.

usage: pagerduty_stub.py --keys KEY[,KEY...] [--port 0]
Prints "listening URL" once it accepts connections; the events address is URL + create_event.json.
"""
import argparse
import json
import threading
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

EVENT_TYPES = ("trigger", "acknowledge", "resolve")


def make_handler(keys, events, lock):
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

        def do_GET(self):
            if self.path != "/events":
                return self.reply(404, {"status": "not found"})
            with lock:
                self.reply(200, {"events": list(events)})

        def do_POST(self):
            if not self.path.endswith("create_event.json"):
                return self.reply(404, {"status": "not found"})
            try:
                event = json.loads(self.rfile.read(int(self.headers.get("Content-Length", "0"))).decode("utf-8"))
            except ValueError:
                return self.reply(400, {"status": "invalid event", "errors": ["body is no JSON"]})
            errors = []
            if event.get("service_key") not in keys:
                errors.append("Service key is invalid")
            if event.get("event_type") not in EVENT_TYPES:
                errors.append("Event type is invalid")
            if not event.get("description"):
                errors.append("Description is missing")
            if errors:
                return self.reply(400, {"status": "invalid event", "message": "Event object is invalid", "errors": errors})
            event["incident_key"] = event.get("incident_key") or uuid.uuid4().hex
            with lock:
                events.append(event)
            self.reply(200, {"status": "success", "message": "Event processed", "incident_key": event["incident_key"]})

    return Handler


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--keys", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), make_handler(set(args.keys.split(",")), [], threading.Lock()))
    print("listening http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
