#!/usr/bin/env python3
"""Stand-in for a XenServer pool master: the XML-RPC management API that 015_RalleZa's
Management.XenServer.Connection calls (the agent's XenServer monitoring and the manager's
connection test).

It serves plain HTTP on 127.0.0.1 only and answers, from the pool in the JSON file given with
--data (see data.json beside this file), the calls that Connection makes: session login/logout,
host and VM records and look-ups by uuid, host enable/disable/reboot/shutdown, VM power
operations, VM.snapshot and VM.revert. Every reply is the API's struct: Status "Success" with the
Value, or "Failure" with the ErrorDescription. Power operations check and change the VM's state;
snapshots are kept for later calls. Nothing is written back to the file.

usage: xenserver_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import json
import sys
import uuid as uuids
from xmlrpc.server import SimpleXMLRPCServer, SimpleXMLRPCRequestHandler

NULL = "OpaqueRef:NULL"


class Failure(Exception):
    pass


class Pool:
    def __init__(self, data):
        self.users = data.get("users", {})
        self.sessions = set()
        self.objects = {"host": {}, "VM": {}}
        for host in data.get("hosts", []):
            self.add("host", {"name_description": "", "address": "", "enabled": True, **host})
        for vm in data.get("vms", []):
            snapshots = vm.pop("snapshots", [])
            record = self.add_vm(vm)
            for snapshot in snapshots:
                self.take_snapshot(record, snapshot)

    def add(self, cls, record):
        self.objects[cls]["OpaqueRef:" + record["uuid"]] = record
        return record

    def add_vm(self, vm):
        record = {"name_description": "", "power_state": "Halted", "is_a_template": False, "is_a_snapshot": False,
                  "is_control_domain": False, "snapshot_of": NULL, "snapshots": [], **vm}
        record["resident_on"] = "OpaqueRef:" + vm["resident_on"] if vm.get("resident_on") else NULL
        return self.add("VM", record)

    def take_snapshot(self, vm, snapshot):
        record = self.add_vm({"uuid": snapshot.get("uuid") or str(uuids.uuid4()), "name_label": snapshot["name_label"],
                              "is_a_snapshot": True, "snapshot_of": "OpaqueRef:" + vm["uuid"],
                              "snapshot_state": vm["power_state"]})
        vm["snapshots"].append("OpaqueRef:" + record["uuid"])
        return "OpaqueRef:" + record["uuid"]

    def get(self, cls, ref):
        if ref not in self.objects[cls]:
            raise Failure(["HANDLE_INVALID", cls, ref])
        return self.objects[cls][ref]

    def by_uuid(self, cls, uuid):
        ref = "OpaqueRef:" + uuid
        if ref not in self.objects[cls]:
            raise Failure(["UUID_INVALID", cls, uuid])
        return ref

    def dispatch(self, method, params):
        if method == "session.login_with_password":
            user, password = params[0], params[1]
            if self.users.get(user) != password:
                raise Failure(["SESSION_AUTHENTICATION_FAILED", user, "Authentication failure"])
            session = "OpaqueRef:" + str(uuids.uuid4())
            self.sessions.add(session)
            return session
        if not params or params[0] not in self.sessions:
            raise Failure(["SESSION_INVALID", params[0] if params else ""])
        if method == "session.logout":
            self.sessions.discard(params[0])
            return ""
        cls, _, call = method.partition(".")
        if cls not in self.objects:
            raise Failure(["MESSAGE_METHOD_UNKNOWN", method])
        args = params[1:]
        if call == "get_all_records":
            return self.objects[cls]
        if call == "get_by_uuid":
            return self.by_uuid(cls, args[0])
        record = self.get(cls, args[0])
        if call == "get_record":
            return record
        if call == "get_uuid":
            return record["uuid"]
        handler = getattr(self, cls.lower() + "_" + call, None)
        if handler is None:
            raise Failure(["MESSAGE_METHOD_UNKNOWN", method])
        return handler(args[0], record, *args[1:])

    def host_enable(self, ref, host):
        host["enabled"] = True
        return ""

    def host_disable(self, ref, host):
        host["enabled"] = False
        return ""

    def halt_residents(self, ref):
        for vm in self.objects["VM"].values():
            if vm["resident_on"] == ref:
                vm["power_state"], vm["resident_on"] = "Halted", NULL

    def host_reboot(self, ref, host):
        if host["enabled"]:
            raise Failure(["HOST_NOT_DISABLED"])
        self.halt_residents(ref)
        host["enabled"] = True
        return ""

    def host_shutdown(self, ref, host):
        if host["enabled"]:
            raise Failure(["HOST_NOT_DISABLED"])
        self.halt_residents(ref)
        return ""

    def power(self, ref, vm, allowed, state):
        if vm["power_state"] not in allowed:
            raise Failure(["VM_BAD_POWER_STATE", ref, allowed[0].lower(), vm["power_state"].lower()])
        vm["power_state"] = state
        if state == "Halted":
            vm["resident_on"] = NULL
        elif vm["resident_on"] == NULL:
            hosts = [r for r, h in self.objects["host"].items() if h["enabled"]]
            if not hosts:
                raise Failure(["NO_HOSTS_AVAILABLE"])
            vm["resident_on"] = hosts[0]
        return ""

    def vm_start(self, ref, vm, start_paused=False, force=False):
        return self.power(ref, vm, ["Halted"], "Paused" if start_paused else "Running")

    def vm_clean_shutdown(self, ref, vm):
        return self.power(ref, vm, ["Running"], "Halted")

    def vm_hard_shutdown(self, ref, vm):
        return self.power(ref, vm, ["Running", "Paused", "Suspended"], "Halted")

    def vm_clean_reboot(self, ref, vm):
        return self.power(ref, vm, ["Running"], "Running")

    def vm_hard_reboot(self, ref, vm):
        return self.power(ref, vm, ["Running", "Paused"], "Running")

    def vm_suspend(self, ref, vm):
        return self.power(ref, vm, ["Running"], "Suspended")

    def vm_resume(self, ref, vm, start_paused=False, force=False):
        return self.power(ref, vm, ["Suspended"], "Paused" if start_paused else "Running")

    def vm_pause(self, ref, vm):
        return self.power(ref, vm, ["Running"], "Paused")

    def vm_unpause(self, ref, vm):
        return self.power(ref, vm, ["Paused"], "Running")

    def vm_snapshot(self, ref, vm, name):
        return self.take_snapshot(vm, {"name_label": name})

    def vm_revert(self, ref, snapshot):
        if not snapshot["is_a_snapshot"]:
            raise Failure(["VM_NOT_A_SNAPSHOT", ref])
        vm = self.get("VM", snapshot["snapshot_of"])
        vm["power_state"], vm["resident_on"] = "Halted", NULL
        return ""


class Api:
    def __init__(self, pool):
        self.pool = pool

    def _dispatch(self, method, params):
        try:
            return {"Status": "Success", "Value": self.pool.dispatch(method, list(params))}
        except Failure as failure:
            return {"Status": "Failure", "ErrorDescription": failure.args[0]}


class Handler(SimpleXMLRPCRequestHandler):
    def log_message(self, format, *args):
        sys.stderr.write(format % args + "\n")


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    options = parser.parse_args()
    with open(options.data) as file:
        pool = Pool(json.load(file))
    server = SimpleXMLRPCServer(("127.0.0.1", options.port), requestHandler=Handler, logRequests=True, allow_none=True)
    server.register_instance(Api(pool))
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
