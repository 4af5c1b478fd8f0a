#!/usr/bin/env python3
"""Stand-in for the operations management server (the SCOM management group that 015_RalleZa's
Management.SCOM.Manager reads alerts, monitored objects and tasks from; the real one is a Windows
server reached through its SDK service).

It serves HTTP on 127.0.0.1 only and answers the calls that ManagementGroupConnection.cs (beside
this file) posts as {"operation": ..., "parameters": {...}} from the JSON file given with --data:
{"accounts": [{"domain", "username", "password"}], "windowsAuthentication": true|false,
 "alerts": [...], "objects": [...], "tasks": [...], "taskResults": [...]} (see data.json).
A login is Basic authentication with DOMAIN\\user, or, where "windowsAuthentication" is true, the
X-Windows-Authentication header with the caller's account; anything else gets 401. A failing call
gets 400 {"error": ...}.

  GetAlerts {since, objectId, text, open}    alerts raised since, of one object, whose name or
                                             description holds the text, still open
  CloseAlert {id}                            sets its resolution state to closed (255)
  GetObjects {id, type, text}                monitored objects
  GetTasks {id, objectId, className, text}   tasks; an object's tasks are those targeting its class
  StartTask {objectId, taskId}               records a result with the task's "ResultStatus" and "Output"
  GetTaskResults {id, objectId, taskId, until}   newest first
  CancelTaskResult {id}                      cancels a result that has not finished

usage: operations_manager_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import base64
import json
import sys
import threading
import uuid
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

CLOSED = 255


class CallError(Exception):
    pass


def contains(value, text):
    return text.lower() in str(value or "").lower()


class ManagementGroup:
    def __init__(self, data):
        self.lock = threading.Lock()
        self.data = data
        for key in ("alerts", "objects", "tasks", "taskResults"):
            data.setdefault(key, [])

    def allowed(self, headers):
        auth = headers.get("Authorization", "")
        for a in self.data.get("accounts", []):
            login = "%s\\%s:%s" % (a["domain"], a["username"], a["password"])
            if auth == "Basic " + base64.b64encode(login.encode("utf-8")).decode("ascii"):
                return True
        return bool(headers.get("X-Windows-Authentication")) and self.data.get("windowsAuthentication", False)

    def find(self, kind, id_):
        found = [x for x in self.data[kind] if x["Id"] == id_]
        if not found:
            raise CallError("%s '%s' was not found." % (kind[:-1], id_))
        return found[0]

    def call(self, op, p):
        with self.lock:
            if op == "GetAlerts":
                alerts = self.data["alerts"]
                if p.get("since"):
                    alerts = [a for a in alerts if a["TimeRaised"] >= p["since"]]
                if p.get("objectId"):
                    alerts = [a for a in alerts if a["MonitoringObjectId"] == p["objectId"]]
                if p.get("text"):
                    alerts = [a for a in alerts if contains(a["Name"], p["text"]) or contains(a.get("Description"), p["text"])]
                if p.get("open"):
                    alerts = [a for a in alerts if a.get("ResolutionState", 0) != CLOSED]
                return alerts
            if op == "CloseAlert":
                self.find("alerts", p["id"])["ResolutionState"] = CLOSED
                return []
            if op == "GetObjects":
                objects = self.data["objects"]
                if p.get("id"):
                    objects = [o for o in objects if o["Id"] == p["id"]]
                if p.get("type"):
                    objects = [o for o in objects if o["Type"] == p["type"]]
                if p.get("text"):
                    objects = [o for o in objects if contains(o["DisplayName"], p["text"]) or contains(o["Name"], p["text"])]
                return objects
            if op == "GetTasks":
                tasks = self.data["tasks"]
                if p.get("id"):
                    tasks = [t for t in tasks if t["Id"] == p["id"]]
                if p.get("objectId"):
                    target = self.find("objects", p["objectId"])["ClassName"]
                    tasks = [t for t in tasks if t["Target"] == target]
                if p.get("className"):
                    tasks = [t for t in tasks if t["Target"] == p["className"]]
                if p.get("text"):
                    tasks = [t for t in tasks if contains(t["DisplayName"], p["text"]) or contains(t["Name"], p["text"])]
                return tasks
            if op == "StartTask":
                obj = self.find("objects", p["objectId"])
                task = self.find("tasks", p["taskId"])
                if task["Target"] != obj["ClassName"]:
                    raise CallError("Task '%s' does not target '%s'." % (task["Name"], obj["DisplayName"]))
                now = datetime.utcnow().isoformat(timespec="milliseconds")
                status = task.get("ResultStatus", "Succeeded")
                result = {"Id": str(uuid.uuid4()), "TaskId": task["Id"], "TaskName": task["DisplayName"],
                          "ObjectId": obj["Id"], "Status": status, "Output": task.get("Output", ""),
                          "TimeStarted": now, "TimeFinished": None if status in ("Scheduled", "Started") else now}
                self.data["taskResults"].append(result)
                return [result]
            if op == "GetTaskResults":
                results = self.data["taskResults"]
                for key, field in (("id", "Id"), ("objectId", "ObjectId"), ("taskId", "TaskId")):
                    if p.get(key):
                        results = [r for r in results if r[field] == p[key]]
                if p.get("until"):
                    results = [r for r in results if r["TimeStarted"] <= p["until"]]
                return sorted(results, key=lambda r: r["TimeStarted"], reverse=True)
            if op == "CancelTaskResult":
                result = self.find("taskResults", p["id"])
                if result["Status"] not in ("Scheduled", "Started"):
                    raise CallError("Task result '%s' has already finished." % p["id"])
                result["Status"] = "Cancelled"
                result["TimeFinished"] = datetime.utcnow().isoformat(timespec="milliseconds")
                return []
        raise CallError("Unknown operation '%s'." % op)


class Handler(BaseHTTPRequestHandler):
    group = None

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        if not self.group.allowed(self.headers):
            self.send_response(401)
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        try:
            self.reply(200, self.group.call(request["operation"], request.get("parameters") or {}))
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
        Handler.group = ManagementGroup(json.load(f))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
