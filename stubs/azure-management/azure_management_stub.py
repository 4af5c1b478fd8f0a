#!/usr/bin/env python3
"""Stand-in for the classic cloud service-management REST service (the server that 002_RalleZa's
AzureConnection calls; the real one is https://management.core.windows.net).

It serves HTTPS on 127.0.0.1 only, asks every client for a certificate and accepts only the one
given with --client-cert (the subscription's management certificate), wants the x-ms-version
header, and answers the calls of IAzureServiceManagement from the subscriptions in the JSON file
given with --data (see data.json beside this file). Start, shutdown and restart change the state of
the role instance; deleting a role removes that machine, deleting a deployment removes it. Answers
are built from that state on each call.

usage: azure_management_stub.py --data data.json [--port 0] [--cert server.pem] [--client-cert client.pem]
Prints "listening on PORT" once it accepts connections. server.pem (for 127.0.0.1) and
client.pem / client.pfx (password "test") are self-signed test certificates made with openssl for
this stand-in and its callers; data.json is an example subscription.
"""
import argparse
import json
import os
import re
import ssl
import sys
import threading
import base64
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

NS = "http://schemas.microsoft.com/windowsazure"
XSI = "http://www.w3.org/2001/XMLSchema-instance"
HERE = os.path.dirname(os.path.abspath(__file__))

# Instance status and power state after each role operation.
OPERATIONS = {
    "StartRoleOperation": ("ReadyRole", "Started"),
    "ShutdownRoleOperation": ("StoppedVM", "Stopped"),
    "RestartRoleOperation": ("ReadyRole", "Started"),
}


def el(parent, name, text=None, **attrs):
    e = ET.SubElement(parent, name, attrs)
    if text is not None:
        e.text = str(text)
    return e


def b64(text):
    return base64.b64encode((text or "").encode("utf-8")).decode("ascii")


class State:
    def __init__(self, data):
        self.lock = threading.Lock()
        self.subscriptions = data["subscriptions"]

    def service(self, sub, name):
        return next((s for s in sub.get("services", []) if s["name"] == name), None)


def subscription_xml(sid, sub):
    root = ET.Element("Subscription", xmlns=NS)
    el(root, "SubscriptionID", sid)
    el(root, "SubscriptionName", sub["name"])
    el(root, "SubscriptionStatus", sub.get("status", "Active"))
    el(root, "AccountAdminLiveEmailId", sub.get("accountAdmin", ""))
    el(root, "ServiceAdminLiveEmailId", sub.get("serviceAdmin", ""))
    el(root, "MaxCoreCount", sub.get("maxCoreCount", 20))
    el(root, "MaxStorageAccounts", sub.get("maxStorageAccounts", 20))
    el(root, "MaxHostedServices", sub.get("maxHostedServices", 20))
    cores = sum(vm.get("cores", 1) for s in sub.get("services", []) for d in s.get("deployments", []) for vm in d["vms"])
    el(root, "CurrentCoreCount", cores)
    el(root, "CurrentHostedServices", len(sub.get("services", [])))
    el(root, "CurrentStorageAccounts", sub.get("storageAccounts", 0))
    return root


def service_xml(parent, sid, svc, detail):
    hs = ET.SubElement(parent, "HostedService") if parent is not None else ET.Element("HostedService", xmlns=NS)
    el(hs, "Url", "https://127.0.0.1/%s/services/hostedservices/%s" % (sid, svc["name"]))
    el(hs, "ServiceName", svc["name"])
    props = el(hs, "HostedServiceProperties")
    el(props, "Description", svc.get("description", ""))
    el(props, "Location", svc.get("location", ""))
    el(props, "Label", b64(svc["name"]))
    el(props, "Status", "Created")
    if detail:
        deps = el(hs, "Deployments")
        for dep in svc.get("deployments", []):
            deployment_xml(deps, dep)
    return hs


def deployment_xml(parent, dep):
    d = ET.SubElement(parent, "Deployment") if parent is not None else ET.Element("Deployment", xmlns=NS)
    el(d, "Name", dep["name"])
    el(d, "DeploymentSlot", dep.get("slot", "Production"))
    el(d, "PrivateID", dep.get("privateId", dep["name"]))
    el(d, "Status", "Running")
    el(d, "Label", b64(dep["name"]))
    instances = el(d, "RoleInstanceList")
    for vm in dep["vms"]:
        ri = el(instances, "RoleInstance")
        el(ri, "RoleName", vm["name"])
        el(ri, "InstanceName", vm["name"])
        el(ri, "InstanceStatus", vm.get("status", "ReadyRole"))
        el(ri, "InstanceUpgradeDomain", 0)
        el(ri, "InstanceFaultDomain", 0)
        el(ri, "InstanceSize", vm.get("size", "Small"))
        el(ri, "InstanceStateDetails", "")
        el(ri, "IpAddress", vm.get("ip", ""))
        eps = el(ri, "InstanceEndpoints")
        for ep in vm.get("endpoints", []):
            ie = el(eps, "InstanceEndpoint")
            el(ie, "Name", ep["name"])
            el(ie, "Vip", dep.get("vip", ""))
            el(ie, "PublicPort", ep["port"])
            el(ie, "LocalPort", ep["localPort"])
            el(ie, "Protocol", ep.get("protocol", "tcp"))
        el(ri, "PowerState", vm.get("powerState", "Started"))
        el(ri, "HostName", vm.get("hostName", vm["name"]))
    roles = el(d, "RoleList")
    for vm in dep["vms"]:
        role_xml(roles, dep, vm)
    return d


def role_xml(parent, dep, vm):
    attrs = {"{%s}type" % XSI: "PersistentVMRole"}
    r = ET.SubElement(parent, "Role", attrs) if parent is not None else ET.Element("PersistentVMRole", xmlns=NS)
    el(r, "RoleName", vm["name"])
    el(r, "OsVersion", "")
    el(r, "RoleType", "PersistentVMRole")
    sets = el(r, "ConfigurationSets")
    cs = el(sets, "ConfigurationSet", **{"{%s}type" % XSI: "NetworkConfigurationSet"})
    el(cs, "ConfigurationSetType", "NetworkConfiguration")
    inputs = el(cs, "InputEndpoints")
    for ep in vm.get("endpoints", []):
        ie = el(inputs, "InputEndpoint")
        el(ie, "LocalPort", ep["localPort"])
        el(ie, "Name", ep["name"])
        el(ie, "Port", ep["port"])
        el(ie, "Protocol", ep.get("protocol", "tcp"))
        el(ie, "Vip", dep.get("vip", ""))
    el(cs, "SubnetNames")
    if vm.get("availabilitySet"):
        el(r, "AvailabilitySetName", vm["availabilitySet"])
    disks = el(r, "DataVirtualHardDisks")
    for i, disk in enumerate(vm.get("dataDisks", [])):
        dd = el(disks, "DataVirtualHardDisk")
        el(dd, "HostCaching", "None")
        el(dd, "DiskLabel", b64(disk["label"]))
        el(dd, "DiskName", disk["name"])
        el(dd, "Lun", i)
        el(dd, "LogicalDiskSizeInGB", disk.get("sizeGB", 10))
    os_disk = vm.get("osDisk")
    if os_disk:
        od = el(r, "OSVirtualHardDisk")
        el(od, "HostCaching", "ReadWrite")
        el(od, "DiskLabel", b64(os_disk["label"]))
        el(od, "DiskName", os_disk["name"])
        el(od, "SourceImageName", os_disk.get("sourceImage", ""))
    el(r, "RoleSize", vm.get("size", "Small"))
    return r


def error_xml(code, message):
    root = ET.Element("Error", xmlns=NS)
    el(root, "Code", code)
    el(root, "Message", message)
    return root


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    state = None

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (self.command, self.path))

    def send_xml(self, status, root=None):
        body = b""
        if root is not None:
            body = b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(root, encoding="utf-8", xml_declaration=False)
        self.send_response(status)
        self.send_header("x-ms-request-id", "%032x" % id(root))
        if body:
            self.send_header("Content-Type", "application/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def not_found(self, what):
        self.send_xml(404, error_xml("ResourceNotFound", "The %s does not exist." % what))

    def route(self, method):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length) if length else b""
        if not self.headers.get("x-ms-version"):
            return self.send_xml(400, error_xml("MissingOrInvalidRequiredHeader", "The x-ms-version header is missing."))
        path = self.path.split("?")[0].strip("/")
        parts = path.split("/")
        st = self.state
        with st.lock:
            sub = st.subscriptions.get(parts[0])
            if sub is None:
                return self.not_found("subscription")
            if len(parts) == 1 and method == "GET":
                return self.send_xml(200, subscription_xml(parts[0], sub))
            if parts[1:3] != ["services", "hostedservices"]:
                return self.not_found("resource")
            if len(parts) == 3 and method == "GET":
                root = ET.Element("HostedServices", xmlns=NS)
                for svc in sub.get("services", []):
                    service_xml(root, parts[0], svc, False)
                return self.send_xml(200, root)
            svc = st.service(sub, parts[3])
            if svc is None:
                return self.not_found("hosted service")
            if len(parts) == 4 and method == "GET":
                detail = re.search(r"embed-detail=true", self.path, re.I) is not None
                return self.send_xml(200, service_xml(None, parts[0], svc, detail))
            if len(parts) < 6 or parts[4] != "deployments":
                return self.not_found("resource")
            dep = next((d for d in svc.get("deployments", []) if d["name"] == parts[5]), None)
            if dep is None:
                return self.not_found("deployment")
            if len(parts) == 6 and method == "GET":
                return self.send_xml(200, deployment_xml(None, dep))
            if len(parts) == 6 and method == "DELETE":
                svc["deployments"].remove(dep)
                return self.send_xml(202)
            vm = next((v for v in dep["vms"] if len(parts) > 7 and v["name"] == parts[7]), None)
            if vm is None:
                return self.not_found("role")
            if len(parts) == 8 and parts[6] == "roles" and method == "GET":
                return self.send_xml(200, role_xml(None, dep, vm))
            if len(parts) == 8 and parts[6] == "roles" and method == "DELETE":
                dep["vms"].remove(vm)
                return self.send_xml(202)
            if len(parts) == 9 and parts[6] == "roleinstances" and parts[8] == "Operations" and method == "POST":
                try:
                    op = ET.fromstring(body).find("{%s}OperationType" % NS).text
                    status, power = OPERATIONS[op]
                except Exception:
                    return self.send_xml(400, error_xml("BadRequest", "The operation is not valid."))
                vm["status"], vm["powerState"] = status, power
                vm.setdefault("operations", []).append(op)
                return self.send_xml(202)
            return self.not_found("resource")

    def do_GET(self):
        self.route("GET")

    def do_POST(self):
        self.route("POST")

    def do_DELETE(self):
        self.route("DELETE")


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--data", required=True)
    ap.add_argument("--port", type=int, default=0)
    ap.add_argument("--cert", default=os.path.join(HERE, "server.pem"))
    ap.add_argument("--client-cert", default=os.path.join(HERE, "client.pem"))
    args = ap.parse_args()
    ET.register_namespace("i", XSI)
    with open(args.data) as f:
        Handler.state = State(json.load(f))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(args.cert)
    ctx.verify_mode = ssl.CERT_REQUIRED
    ctx.load_verify_locations(args.client_cert)
    server.socket = ctx.wrap_socket(server.socket, server_side=True)
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
