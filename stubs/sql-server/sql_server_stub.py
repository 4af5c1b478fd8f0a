#!/usr/bin/env python3
"""Stand-in for a Microsoft SQL Server instance with its SQL Server Agent (the server that
015_RalleZa's DbSQLServerConnection monitors and queries; the real one speaks TDS and is
administered through SMO, neither of which is had here). MariaDB or PostgreSQL is no SQL Server.

It serves HTTP on 127.0.0.1 only and answers the calls that SqlServerClient.cs (beside this file)
posts as {"operation": ..., "parameters": {...}}, from the instance in the JSON file given with
--data (see data.json): its logins, server properties, databases with their tables and rows,
error logs, the requests running on it, and its agent with jobs, job history and agent logs.
A login is Basic authentication with a SQL login, or, where "windowsAuthentication" is true, the
X-Windows-Authentication header with the caller's account; anything else gets 401. The instance
asked for (X-Instance, blank for the default instance MSSQLSERVER) must be this one. A failing call
gets 400 {"error": ...}.

  GetInstances                      this computer's instances (as the SQL WMI provider lists them)
  GetServer                         name, version, edition, collation and the error log archives
  GetDatabases                      every database with its size and free space (MB)
  GetTables {database}              its tables with columns and row counts
  Query {database, query, parameters}   runs the query on the database's tables (SQLite as the
                                    engine, T-SQL session SET options taken; sys.databases given);
                                    writes stay for later queries
  ReadErrorLog {log}                the entries of an error log (0 is the current one)
  GetRequests                       the requests running now (session, user, status, start, text)
  GetAgent / GetJobs / GetJob {id} / GetJobHistory {id} / ReadAgentLog {log}
  StartJob {id}                     runs the job for its "runSeconds", then records its outcome:
                                    failed with "failWith" when set, else succeeded
  StopJob {id}                      cancels the running job

usage: sql_server_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import base64
import json
import re
import sqlite3
import sys
import threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SET_OPTIONS = re.compile(r"^\s*(set\s+\w+\s+(on|off)\s*;\s*)+", re.I)


class CallError(Exception):
    pass


def now():
    return datetime.now().isoformat(timespec="seconds")


def sql_type(name):
    name = name.lower()
    if "int" in name or name == "bit":
        return "INTEGER"
    if name in ("decimal", "numeric", "float", "real", "money"):
        return "REAL"
    return "TEXT"


class Instance:
    def __init__(self, data):
        self.lock = threading.RLock()
        self.data = data
        self.running = {}
        self.engines = {}
        for db in data["databases"]:
            engine = sqlite3.connect(":memory:", check_same_thread=False)
            engine.execute("ATTACH ':memory:' AS sys")
            engine.execute("CREATE TABLE sys.databases (name TEXT, database_id INTEGER)")
            engine.executemany("INSERT INTO sys.databases VALUES (?, ?)",
                               [(d["name"], i + 1) for i, d in enumerate(data["databases"])])
            for full, table in db.get("tables", {}).items():
                schema, name = full.split(".", 1)
                if schema not in [row[1] for row in engine.execute("PRAGMA database_list")]:
                    engine.execute("ATTACH ':memory:' AS %s" % schema)
                columns = ", ".join('"%s" %s' % (c, sql_type(t)) for c, t in table["columns"])
                engine.execute('CREATE TABLE %s."%s" (%s)' % (schema, name, columns))
                marks = ", ".join("?" * len(table["columns"]))
                engine.executemany('INSERT INTO %s."%s" VALUES (%s)' % (schema, name, marks), table["rows"])
            self.engines[db["name"].lower()] = engine

    def allowed(self, headers):
        auth = headers.get("Authorization", "")
        for login in self.data.get("logins", []):
            text = "%s:%s" % (login["name"], login["password"])
            if auth == "Basic " + base64.b64encode(text.encode("utf-8")).decode("ascii"):
                return True
        return bool(headers.get("X-Windows-Authentication")) and self.data.get("windowsAuthentication", False)

    def engine(self, database):
        engine = self.engines.get((database or "master").lower())
        if engine is None:
            raise CallError("Cannot open database \"%s\" requested by the login." % database)
        return engine

    def job(self, id_):
        for job in self.data["agent"]["jobs"]:
            if job["id"].lower() == str(id_).lower():
                return job
        raise CallError("The specified @job_id ('%s') does not exist." % id_)

    def log(self, logs, number):
        number = int(number)
        if number < 0 or number >= len(logs):
            raise CallError("There is no log archive number %d." % number)
        return logs[number]

    def job_row(self, job):
        runs = [h for h in self.data["agent"]["history"] if h["jobId"].lower() == job["id"].lower() and h["stepId"] == 0]
        last = runs[-1] if runs else None
        return {"JobId": job["id"], "Name": job["name"], "Description": job.get("description", ""),
                "Owner": job.get("owner", ""), "IsEnabled": job.get("enabled", True),
                "IsRunning": job["id"].lower() in self.running,
                "LastRunDate": last["runDate"] if last else None,
                "LastRunOutcome": last["status"] if last else "Unknown",
                "NextRunDate": job.get("nextRunDate"), "Steps": job.get("steps", [])}

    def finish(self, job, started, status, message):
        with self.lock:
            if self.running.pop(job["id"].lower(), None) is None:
                return
            seconds = (datetime.now() - datetime.fromisoformat(started)).total_seconds()
            self.data["agent"]["history"].append({"jobId": job["id"], "runDate": started, "stepId": 0,
                                                  "stepName": "(Job outcome)", "status": status,
                                                  "durationSeconds": int(seconds), "message": message})

    def call(self, op, p):
        with self.lock:
            data = self.data
            if op == "GetInstances":
                return [{"Name": data.get("instance") or "MSSQLSERVER"}]
            if op == "GetServer":
                server = dict(data["server"])
                server["Logs"] = [{"Id": i, "Date": log[-1]["date"] if log else None, "Size": len(json.dumps(log))}
                                  for i, log in enumerate(data.get("errorLogs", []))]
                return [server]
            if op == "GetDatabases":
                return [{"Name": d["name"], "IsSystemObject": d.get("system", False), "Status": d.get("status", "Normal"),
                         "Size": d["sizeMB"], "SpaceAvailable": d["spaceAvailableMB"]} for d in data["databases"]]
            if op == "GetTables":
                engine = self.engine(p.get("database"))
                tables = []
                for _, schema, _ in engine.execute("PRAGMA database_list").fetchall():
                    if schema in ("main", "temp", "sys"):
                        continue
                    for (name,) in engine.execute("SELECT name FROM %s.sqlite_master WHERE type = 'table' ORDER BY name" % schema).fetchall():
                        columns = engine.execute('PRAGMA %s.table_info("%s")' % (schema, name)).fetchall()
                        count = engine.execute('SELECT COUNT(*) FROM %s."%s"' % (schema, name)).fetchone()[0]
                        tables.append({"Schema": schema, "Name": name, "RowCount": count,
                                       "Columns": [{"Name": c[1], "DataType": c[2], "Nullable": not c[3]} for c in columns]})
                return tables
            if op == "Query":
                engine = self.engine(p.get("database"))
                query = SET_OPTIONS.sub("", p.get("query") or "")
                try:
                    cursor = engine.execute(query, {k.lstrip("@"): v for k, v in (p.get("parameters") or {}).items()})
                    rows = cursor.fetchall()
                except sqlite3.Error as e:
                    raise CallError(str(e))
                engine.commit()
                columns = [c[0] for c in cursor.description] if cursor.description else []
                return [{"Columns": columns, "Rows": [list(r) for r in rows], "RowsAffected": max(cursor.rowcount, 0)}]
            if op == "ReadErrorLog":
                return self.log(data.get("errorLogs", []), p.get("log", 0))
            if op == "GetRequests":
                return data.get("requests", [])
            if op == "GetAgent":
                return [{"Name": data["agent"].get("name", "SQLSERVERAGENT"), "IsRunning": data["agent"].get("running", True),
                         "Logs": [{"Id": i, "Date": log[-1]["date"] if log else None, "Size": len(json.dumps(log))}
                                  for i, log in enumerate(data["agent"].get("logs", []))]}]
            if op == "GetJobs":
                return [self.job_row(job) for job in data["agent"]["jobs"]]
            if op == "GetJob":
                return [self.job_row(self.job(p["id"]))]
            if op == "GetJobHistory":
                job = self.job(p["id"])
                return [h for h in data["agent"]["history"] if h["jobId"].lower() == job["id"].lower()]
            if op == "ReadAgentLog":
                return self.log(data["agent"].get("logs", []), p.get("log", 0))
            if op == "StartJob":
                job = self.job(p["id"])
                if not data["agent"].get("running", True):
                    raise CallError("SQLServerAgent is not currently running so it cannot be notified of this action.")
                if job["id"].lower() in self.running:
                    raise CallError("Request to run job %s refused because the job is already running." % job["name"])
                started = now()
                failure = job.get("failWith")
                timer = threading.Timer(job.get("runSeconds", 0), self.finish,
                                        (job, started, "Failed" if failure else "Succeeded", failure or "The job succeeded."))
                self.running[job["id"].lower()] = timer
                timer.start()
                return []
            if op == "StopJob":
                job = self.job(p["id"])
                timer = self.running.get(job["id"].lower())
                if timer is None:
                    raise CallError("Request to stop job %s refused because the job is not currently running." % job["name"])
                timer.cancel()
                started = timer.args[1]
                self.finish(job, started, "Canceled", "The job was stopped prior to completion.")
                return []
        raise CallError("Unknown operation '%s'." % op)


class Handler(BaseHTTPRequestHandler):
    instance = None

    def reply(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        wanted = self.headers.get("X-Instance") or "MSSQLSERVER"
        if request.get("operation") != "GetInstances":
            if wanted.lower() != (self.instance.data.get("instance") or "MSSQLSERVER").lower():
                self.reply(400, {"error": "The SQL Server instance '%s' was not found." % wanted})
                return
            if not self.instance.allowed(self.headers):
                self.send_response(401)
                self.send_header("Content-Length", "0")
                self.end_headers()
                return
        try:
            self.reply(200, self.instance.call(request["operation"], request.get("parameters") or {}))
        except (CallError, KeyError, ValueError) as e:
            self.reply(400, {"error": str(e)})

    def log_message(self, fmt, *args):
        sys.stderr.write("%s\n" % (fmt % args))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        Handler.instance = Instance(json.load(f))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
