#!/usr/bin/env python3
"""Stand-in for a vCenter server: the vSphere web services API (SOAP 1.1, urn:vim25) that
015_RalleZa's Management.VMware.Connection calls (the agent's VMware monitoring and the
manager's connection test).

It serves plain HTTP on 127.0.0.1 only (the API's URL is http://127.0.0.1:PORT/sdk) and answers,
from the inventory in the JSON file given with --data (see data.json beside this file), the calls
that Connection makes: RetrieveServiceContent, Login / Logout (session cookie), CurrentTime,
CreateContainerView / DestroyView, RetrievePropertiesEx over the view or over alarms,
QueryEvents, AcknowledgeAlarm, the snapshot tasks and the host and virtual machine power
methods. Power methods check and change the state (InvalidPowerState / InvalidState faults);
snapshots and acknowledgements are kept for later calls. Nothing is written back to the file.

On the same port it serves HTTPS (https://127.0.0.1:PORT/sdk) with the self-signed certificate of
the management server's stand-in (../management-server/server.pem): a connection whose first byte
opens a TLS handshake is served over TLS.

usage: vsphere_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import json
import os
import socket
import ssl
import sys
import uuid
import xml.etree.ElementTree as ET
from datetime import datetime, timezone
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
VIM = "urn:vim25"
XSI = "http://www.w3.org/2001/XMLSchema-instance"
SUBTYPES = {"ComputeResource": ("ComputeResource", "ClusterComputeResource")}


class Fault(Exception):
    def __init__(self, kind, message):
        super().__init__(message)
        self.kind = kind


def tag(name):
    return "{%s}%s" % (VIM, name)


def text(element, name):
    child = element.find(tag(name))
    return child.text if child is not None else None


def ref(name, type_, value):
    return '<%s type="%s">%s</%s>' % (name, type_, escape(value), name)


class Inventory:
    def __init__(self, data):
        self.users = data.get("users", {})
        self.about = data.get("about", {"fullName": "vCenter stand-in", "version": "7.0.3"})
        self.entities = {e["id"]: e for e in data.get("entities", [])}
        self.alarms = data.get("alarms", {})
        self.triggered = data.get("triggered", [])
        self.events = data.get("events", [])
        self.sessions = set()
        self.views = {}
        self.tasks = 0
        self.snapshots = 0
        for entity in self.entities.values():
            for snapshot in self.snapshot_list(entity):
                self.snapshots = max(self.snapshots, int(snapshot["id"].split("-")[-1]))

    @staticmethod
    def snapshot_list(entity):
        found, stack = [], list(entity.get("snapshots", []))
        while stack:
            snapshot = stack.pop(0)
            found.append(snapshot)
            stack = snapshot.setdefault("children", []) + stack
        return found

    def get(self, id_, type_=None):
        entity = self.entities.get(id_)
        if entity is None or (type_ and entity["type"] not in SUBTYPES.get(type_, (type_,))):
            raise Fault("ManagedObjectNotFound", "The object '%s:%s' has already been deleted or has not been completely created" % (type_, id_))
        return entity

    def descendants(self, id_):
        found = {id_}
        changed = True
        while changed:
            changed = False
            for entity in self.entities.values():
                owner = entity.get("parent")
                if owner in found and entity["id"] not in found:
                    found.add(entity["id"])
                    changed = True
        return found

    def task(self):
        self.tasks += 1
        return "<returnval type=\"Task\">task-%d</returnval>" % self.tasks

    def call(self, method, this, args, cookie):
        if method == "RetrieveServiceContent":
            return ("<returnval>" + ref("rootFolder", "Folder", "group-d1") + ref("propertyCollector", "PropertyCollector", "propertyCollector")
                    + ref("viewManager", "ViewManager", "ViewManager") + "<about><fullName>%s</fullName><version>%s</version></about>"
                    % (escape(self.about["fullName"]), escape(self.about["version"])) + ref("sessionManager", "SessionManager", "SessionManager")
                    + ref("eventManager", "EventManager", "EventManager") + ref("alarmManager", "AlarmManager", "AlarmManager") + "</returnval>"), None
        if method == "Login":
            user, password = text(args, "userName"), text(args, "password")
            if self.users.get(user) != password:
                raise Fault("InvalidLogin", "Cannot complete login due to an incorrect user name or password.")
            session = str(uuid.uuid4())
            self.sessions.add(session)
            return "<returnval><key>%s</key><userName>%s</userName></returnval>" % (session, escape(user)), session
        if cookie not in self.sessions:
            raise Fault("NotAuthenticated", "The session is not authenticated.")
        if method == "Logout":
            self.sessions.discard(cookie)
            return "", None
        handler = getattr(self, "do_" + method, None)
        if handler is None:
            raise Fault("MethodNotFound", "Method %s not found" % method)
        return handler(this, args), None

    def do_CurrentTime(self, this, args):
        return "<returnval>%s</returnval>" % datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ")

    def do_CreateContainerView(self, this, args):
        types = [t.text for t in args.findall(tag("type"))]
        view = "session[%s]view-%d" % (uuid.uuid4(), len(self.views) + 1)
        self.views[view] = [e["id"] for e in self.entities.values() if any(e["type"] in SUBTYPES.get(t, (t,)) for t in types)]
        return "<returnval type=\"ContainerView\">%s</returnval>" % view

    def do_DestroyView(self, this, args):
        self.views.pop(this.text, None)
        return ""

    def do_RetrievePropertiesEx(self, this, args):
        spec = args.find(tag("specSet"))
        wanted = {}
        for prop_set in spec.findall(tag("propSet")):
            wanted[text(prop_set, "type")] = [p.text for p in prop_set.findall(tag("pathSet"))]
        objects = []
        for object_set in spec.findall(tag("objectSet")):
            obj = object_set.find(tag("obj"))
            if obj.get("type") == "ContainerView":
                objects += [(e["type"], e["id"]) for e in (self.entities[i] for i in self.views.get(obj.text, []))]
            else:
                objects.append((obj.get("type"), obj.text))
        out = []
        for type_, id_ in objects:
            paths = next((paths for t, paths in wanted.items() if type_ in SUBTYPES.get(t, (t,))), None)
            if paths is None:
                continue
            values = ((p, self.value(type_, id_, p)) for p in paths)
            props = "".join("<propSet><name>%s</name>%s</propSet>" % (p, v) for p, v in values if v is not None)
            out.append("<objects>%s%s</objects>" % (ref("obj", type_, id_), props))
        return "<returnval>%s</returnval>" % "".join(out)

    def value(self, type_, id_, path):
        if type_ == "Alarm":
            return '<val xsi:type="xsd:string">%s</val>' % escape(self.alarms[id_])
        entity = self.entities[id_]
        if path == "name":
            return '<val xsi:type="xsd:string">%s</val>' % escape(entity["name"])
        if path == "parent":
            parent = entity.get("parent")
            if parent is None:
                return None
            return '<val type="%s" xsi:type="ManagedObjectReference">%s</val>' % (self.entities[parent]["type"] if parent in self.entities else "Folder", parent)
        if path == "runtime.connectionState":
            return '<val xsi:type="HostSystemConnectionState">%s</val>' % entity.get("connectionState", "connected")
        if path == "runtime.powerState":
            return '<val xsi:type="VirtualMachinePowerState">%s</val>' % entity.get("powerState", "poweredOff")
        if path == "runtime.host":
            return '<val type="HostSystem" xsi:type="ManagedObjectReference">%s</val>' % entity["host"]
        if path == "snapshot":
            def tree(snapshot):
                return (
                    "%s%s<name>%s</name><description>%s</description><state>poweredOff</state>%s" % (
                        ref("snapshot", "VirtualMachineSnapshot", snapshot["id"]), ref("vm", "VirtualMachine", id_),
                        escape(snapshot["name"]), escape(snapshot.get("description", "")),
                        "".join("<childSnapshotList>%s</childSnapshotList>" % tree(c) for c in snapshot.get("children", []))))
            if not entity.get("snapshots"):
                return None
            return '<val xsi:type="VirtualMachineSnapshotInfo">%s</val>' % "".join(
                "<rootSnapshotList>%s</rootSnapshotList>" % tree(s) for s in entity["snapshots"])
        if path == "triggeredAlarmState":
            states = "".join(
                '<AlarmState xsi:type="AlarmState"><key>%s</key>%s%s<overallStatus>%s</overallStatus><acknowledged>%s</acknowledged></AlarmState>' % (
                    t["key"], ref("entity", self.entities[t["entity"]]["type"], t["entity"]), ref("alarm", "Alarm", t["alarm"]),
                    t["status"], "true" if t.get("acknowledged") else "false")
                for t in self.triggered if t["entity"] in self.descendants(id_))
            return '<val xsi:type="ArrayOfAlarmState">%s</val>' % states
        raise Fault("InvalidProperty", path)

    def do_QueryEvents(self, this, args):
        spec = args.find(tag("filter"))
        entity = spec.find(tag("entity")).find(tag("entity")).text
        self.get(entity)
        begin = spec.find(tag("time")).find(tag("beginTime")).text
        scope = self.descendants(entity)
        return "".join(
            '<returnval xsi:type="GeneralEvent"><key>%s</key><createdTime>%s</createdTime><fullFormattedMessage>%s</fullFormattedMessage></returnval>'
            % (e["key"], e["time"], escape(e["message"])) for e in self.events if e["entity"] in scope and e["time"] >= begin)

    def do_AcknowledgeAlarm(self, this, args):
        alarm, entity = text(args, "alarm"), text(args, "entity")
        for t in self.triggered:
            if t["alarm"] == alarm and t["entity"] == entity:
                t["acknowledged"] = True
        return ""

    def power(self, this, allowed, state, kind="InvalidPowerState"):
        vm = self.get(this.text, "VirtualMachine")
        if vm.get("powerState", "poweredOff") not in allowed:
            raise Fault(kind, "The attempted operation cannot be performed in the current state (%s)." % vm.get("powerState", "poweredOff"))
        vm["powerState"] = state
        return self.task()

    def do_PowerOnVM_Task(self, this, args):
        return self.power(this, ["poweredOff", "suspended"], "poweredOn")

    def do_PowerOffVM_Task(self, this, args):
        return self.power(this, ["poweredOn", "suspended"], "poweredOff")

    def do_SuspendVM_Task(self, this, args):
        return self.power(this, ["poweredOn"], "suspended")

    def do_ResetVM_Task(self, this, args):
        return self.power(this, ["poweredOn"], "poweredOn")

    def do_ShutdownGuest(self, this, args):
        self.power(this, ["poweredOn"], "poweredOff", "InvalidState")
        return ""

    def do_RebootGuest(self, this, args):
        self.power(this, ["poweredOn"], "poweredOn", "InvalidState")
        return ""

    def host_power(self, this, state):
        host = self.get(this.text, "HostSystem")
        if not host.get("inMaintenanceMode"):
            raise Fault("InvalidState", "The operation is not allowed in the current state: the host is not in maintenance mode.")
        host["connectionState"] = state
        return self.task()

    def do_RebootHost_Task(self, this, args):
        return self.host_power(this, "connected")

    def do_ShutdownHost_Task(self, this, args):
        return self.host_power(this, "notResponding")

    def do_EnterMaintenanceMode_Task(self, this, args):
        host = self.get(this.text, "HostSystem")
        running = [e["name"] for e in self.entities.values() if e.get("host") == host["id"] and e.get("powerState") == "poweredOn"]
        if running:
            raise Fault("InvalidState", "Virtual machines are running on the host: " + ", ".join(running))
        host["inMaintenanceMode"] = True
        return self.task()

    def do_ExitMaintenanceMode_Task(self, this, args):
        self.get(this.text, "HostSystem")["inMaintenanceMode"] = False
        return self.task()

    def do_CreateSnapshot_Task(self, this, args):
        vm = self.get(this.text, "VirtualMachine")
        self.snapshots += 1
        snapshot = {"id": "snapshot-%d" % self.snapshots, "name": text(args, "name"), "description": text(args, "description") or ""}
        current = self.snapshot_list(vm)
        (current[-1]["children"] if current else vm.setdefault("snapshots", [])).append(snapshot)
        return self.task()

    def find_snapshot(self, id_):
        for vm in self.entities.values():
            for owner in [vm] + self.snapshot_list(vm):
                for snapshot in owner.get("snapshots" if owner is vm else "children", []):
                    if snapshot["id"] == id_:
                        return vm, owner, snapshot
        raise Fault("ManagedObjectNotFound", "The object 'vim.vm.Snapshot:%s' has already been deleted or has not been completely created" % id_)

    def do_RemoveSnapshot_Task(self, this, args):
        vm, owner, snapshot = self.find_snapshot(this.text)
        siblings = owner["snapshots" if owner is vm else "children"]
        siblings[siblings.index(snapshot):siblings.index(snapshot) + 1] = snapshot.get("children", [])
        return self.task()

    def do_RevertToSnapshot_Task(self, this, args):
        vm, owner, snapshot = self.find_snapshot(this.text)
        vm["powerState"] = "poweredOff"
        return self.task()


def envelope(body):
    return ('<?xml version="1.0" encoding="UTF-8"?><soapenv:Envelope xmlns:soapenv="%s" xmlns:xsd="http://www.w3.org/2001/XMLSchema" '
            'xmlns:xsi="%s"><soapenv:Body>%s</soapenv:Body></soapenv:Envelope>' % (SOAP, XSI, body)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    inventory = None

    def do_POST(self):
        request = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        call = list(request.find("{%s}Body" % SOAP))[0]
        method = call.tag.split("}")[1]
        cookie = None
        for part in (self.headers.get("Cookie") or "").split(";"):
            name, _, value = part.strip().partition("=")
            if name == "vmware_soap_session":
                cookie = value.strip('"')
        try:
            body, session = self.inventory.call(method, call.find(tag("_this")), call, cookie)
            status, payload = 200, envelope('<%sResponse xmlns="%s">%s</%sResponse>' % (method, VIM, body, method))
        except Fault as fault:
            session = None
            status, payload = 500, envelope(
                '<soapenv:Fault><faultcode>ServerFaultCode</faultcode><faultstring>%s</faultstring><detail><%sFault xmlns="%s" xsi:type="%s"/></detail></soapenv:Fault>'
                % (escape(str(fault)), fault.kind, VIM, fault.kind))
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        if session:
            self.send_header("Set-Cookie", 'vmware_soap_session="%s"; Path=/; HttpOnly' % session)
        self.end_headers()
        self.wfile.write(payload)

    def log_message(self, format, *args):
        sys.stderr.write(format % args + "\n")


class Server(HTTPServer):
    """Plain HTTP, and HTTPS on the same port for a connection that opens with a TLS handshake."""

    def finish_request(self, request, client_address):
        if request.recv(1, socket.MSG_PEEK) == b"\x16":
            with self.tls.wrap_socket(request, server_side=True) as secure:
                return super().finish_request(secure, client_address)
        super().finish_request(request, client_address)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    options = parser.parse_args()
    with open(options.data) as file:
        Handler.inventory = Inventory(json.load(file))
    server = Server(("127.0.0.1", options.port), Handler)
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "management-server", "server.pem"))
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
