#!/usr/bin/env python3
"""Stand-in for the PSA SOAP web service (namespace http://autotask.net/ATWS/v1_6/) that 001_RalleZa's
ATWS client and AutotaskManager call.

It listens on 127.0.0.1 only: HTTPS for the zone (every operation, Basic authentication against the
users in the data file, integration-code header required) and plain HTTP for the zone lookup
(getZoneInfo only), the address a caller starts from. It answers getZoneInfo, query, create and
GetFieldInfo from the JSON file given with --data (see data.json): users, the fields of each entity
type (GetFieldInfo, and which fields a query or create may name) and the stored entities. Queries
are evaluated on the stored entities (conditions are ANDed, at most 500 rows per reply, ordered by
id); created entities get new ids and are stored, so later queries find them.

usage: psa_webservice_stub.py --data data.json [--port 0] [--lookup-port 0] [--cert server.pem]
Prints "zone URL" and "lookup URL" lines once both listeners accept connections. server.pem is a
self-signed test certificate for 127.0.0.1 made with openssl for this stand-in.
"""
import argparse
import base64
import json
import os
import ssl
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

NS = "http://autotask.net/ATWS/v1_6/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
XSI = "http://www.w3.org/2001/XMLSchema-instance"
XSD = "http://www.w3.org/2001/XMLSchema"
PATH = "/atservices/1.6/atws.asmx"
PAGE = 500
HERE = os.path.dirname(os.path.abspath(__file__))


class Fault(Exception):
    pass


class State:
    def __init__(self, data, zone_url):
        self.lock = threading.Lock()
        self.users = data["users"]
        self.fields = data["fields"]
        self.entities = {t: [dict(e) for e in rows] for t, rows in data.get("entities", {}).items()}
        self.zone_url = zone_url

    def next_id(self):
        ids = [e["id"] for rows in self.entities.values() for e in rows]
        return max(ids + [0]) + 1

    def field_names(self, entity):
        if entity not in self.fields:
            raise Fault("Entity type %s is unknown." % entity)
        return {f["Name"].lower() for f in self.fields[entity]} | {"id"}


def q(name):
    return "{%s}%s" % (NS, name)


def sub(parent, name, text=None):
    e = ET.SubElement(parent, q(name))
    if text is not None:
        e.text = str(text).lower() if isinstance(text, bool) else str(text)
    return e


def typed(parent, name, value):
    """An entity field: its properties are of type object, so each value carries its xsi:type."""
    e = sub(parent, name)
    if isinstance(value, bool):
        e.set("{%s}type" % XSI, "xsd:boolean")
        e.text = "true" if value else "false"
    elif isinstance(value, int):
        e.set("{%s}type" % XSI, "xsd:int")
        e.text = str(value)
    elif isinstance(value, dict):
        e.set("{%s}type" % XSI, value["type"])
        e.text = value["text"]
    else:
        e.set("{%s}type" % XSI, "xsd:string")
        e.text = str(value)


def entity_xml(parent, etype, row):
    e = sub(parent, "Entity")
    e.set("{%s}type" % XSI, "atws:" + etype)
    sub(e, "id", row["id"])
    for k, v in row.items():
        if k != "id":
            typed(e, k, v)


def plain(value):
    if isinstance(value, dict):
        return value["text"]
    if isinstance(value, bool):
        return "1" if value else "0"
    return str(value)


def matches(row, cond):
    field, op, want = cond
    have = next((v for k, v in row.items() if k.lower() == field.lower()), None)
    if have is None:
        return op == "isnull"
    have = plain(have)
    for t in (float,):
        try:
            a, b = t(have), t(want)
            break
        except ValueError:
            a, b = have.lower(), want.lower()
    if want.lower() in ("true", "false") and have in ("0", "1"):
        a, b = have, "1" if want.lower() == "true" else "0"
    return {
        "equals": a == b, "notequal": a != b,
        "greaterthan": a > b, "lessthan": a < b,
        "greaterthanorequals": a >= b, "lessthanorequals": a <= b,
        "beginswith": str(have).lower().startswith(str(want).lower()),
        "endswith": str(have).lower().endswith(str(want).lower()),
        "contains": str(want).lower() in str(have).lower(),
        "isnotnull": True,
    }.get(op, False)


def do_query(state, body):
    xml = ET.fromstring(body.find(q("sXML")).text)
    etype = xml.findtext("entity")
    known = state.field_names(etype)
    conds = []
    for c in xml.iter("condition"):
        field = c.findtext("field").strip()
        if field.lower() not in known:
            raise ValueError("Unable to find %s in the %s entity." % (field, etype))
        conds.append((field, c.findtext("op").strip().lower(), (c.findtext("value") or "").strip()))
    rows = sorted((r for r in state.entities.get(etype, []) if all(matches(r, c) for c in conds)), key=lambda r: r["id"])
    return etype, rows[:PAGE]


def do_create(state, body):
    created = []
    for ent in body.find(q("Entities")):
        etype = ent.get("{%s}type" % XSI).split(":")[-1]
        known = state.field_names(etype)
        row = {}
        for f in ent:
            name = f.tag.split("}")[-1]
            if name == "id" or f.text is None:
                continue
            if name.lower() not in known:
                raise ValueError("Unable to find %s in the %s entity." % (name, etype))
            row[name] = {"type": f.get("{%s}type" % XSI, "xsd:string"), "text": f.text}
        missing = [f["Name"] for f in state.fields[etype] if f.get("IsRequired") and f["Name"] not in row]
        if missing:
            raise ValueError("Missing required field(s) %s in the %s entity." % (", ".join(missing), etype))
        created.append((etype, row))
    results = []
    for etype, row in created:
        row = dict(row, id=state.next_id())
        state.entities.setdefault(etype, []).append(row)
        results.append((etype, row))
    return results


def envelope():
    env = ET.Element("{%s}Envelope" % SOAP)
    # xsi:type values name xsd types; ElementTree declares only the prefixes that tags use.
    env.set("xmlns:xsd", XSD)
    return env


def response(op, fill):
    env = envelope()
    resp = ET.SubElement(ET.SubElement(env, "{%s}Body" % SOAP), q(op + "Response"))
    fill(ET.SubElement(resp, q(op + "Result")))
    return env


def atws_result(result, code, rows=(), errors=()):
    sub(result, "ReturnCode", code)
    ents = sub(result, "EntityResults")
    for etype, row in rows:
        entity_xml(ents, etype, row)
    errs = sub(result, "Errors")
    for message in errors:
        sub(sub(errs, "ATWSError"), "Message", message)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    state = None
    zone = True

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s %s\n" % (self.command, self.path, args[1] if len(args) > 1 else ""))

    def send(self, status, env=None, headers=()):
        data = b""
        if env is not None:
            data = b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(env, encoding="utf-8", xml_declaration=False)
        self.send_response(status)
        for k, v in headers:
            self.send_header(k, v)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def fault(self, message):
        env = envelope()
        f = ET.SubElement(ET.SubElement(env, "{%s}Body" % SOAP), "{%s}Fault" % SOAP)
        ET.SubElement(f, "faultcode").text = "soap:Server"
        ET.SubElement(f, "faultstring").text = message
        self.send(500, env)

    def authorized(self):
        auth = self.headers.get("Authorization", "")
        if auth.startswith("Basic "):
            user, _, password = base64.b64decode(auth[6:]).decode("utf-8").partition(":")
            return self.state.users.get(user) == password
        return False

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if self.path != PATH:
            return self.send(404)
        try:
            env = ET.fromstring(body)
            call = env.find("{%s}Body" % SOAP)[0]
        except Exception:
            return self.fault("The request is not a SOAP message.")
        op = call.tag.split("}")[-1]
        st = self.state
        if op == "getZoneInfo":
            user = call.findtext(q("UserName"))

            def zone_info(result):
                if user in st.users:
                    sub(result, "URL", st.zone_url)
                    sub(result, "ErrorCode", 0)
                else:
                    sub(result, "ErrorCode", -1)
                sub(result, "CI", 0)
            return self.send(200, response(op, zone_info))
        if not self.zone:
            return self.fault("Only getZoneInfo is served at this address.")
        if not self.authorized():
            return self.send(401, headers=[("WWW-Authenticate", 'Basic realm="ATWS"')])
        if not (env.findtext("{%s}Header/%s/%s" % (SOAP, q("AutotaskIntegrations"), q("IntegrationCode"))) or "").strip():
            return self.fault("An integration code is required.")
        with st.lock:
            try:
                if op == "query":
                    etype, rows = do_query(st, call)
                    return self.send(200, response(op, lambda r: atws_result(r, 1, [(etype, x) for x in rows])))
                if op == "create":
                    rows = do_create(st, call)
                    return self.send(200, response(op, lambda r: atws_result(r, len(rows), rows)))
                if op == "GetFieldInfo":
                    fields = st.fields.get(call.findtext(q("psObjectType")))
                    if fields is None:
                        raise Fault("Entity type %s is unknown." % call.findtext(q("psObjectType")))
                    return self.send(200, response(op, lambda r: field_info(r, fields)))
            except ValueError as e:
                return self.send(200, response(op, lambda r: atws_result(r, -1, errors=[str(e)])))
            except Fault as e:
                return self.fault(str(e))
        return self.fault("Operation %s is not served by this stand-in." % op)


def field_info(result, fields):
    for f in fields:
        e = sub(result, "Field")
        sub(e, "Name", f["Name"])
        sub(e, "Label", f.get("Label", f["Name"]))
        sub(e, "Type", f.get("Type", "string"))
        sub(e, "IsRequired", bool(f.get("IsRequired")))
        sub(e, "IsPickList", "PicklistValues" in f)
        if "PicklistValues" in f:
            values = sub(e, "PicklistValues")
            for i, v in enumerate(f["PicklistValues"]):
                pv = sub(values, "PickListValue")
                sub(pv, "Value", v["Value"])
                if "Label" in v:
                    sub(pv, "Label", v["Label"])
                sub(pv, "SortOrder", i)


def serve(port, handler, context=None):
    server = ThreadingHTTPServer(("127.0.0.1", port), handler)
    if context:
        server.socket = context.wrap_socket(server.socket, server_side=True)
    threading.Thread(target=server.serve_forever, daemon=True).start()
    return server.server_address[1]


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--data", required=True)
    ap.add_argument("--port", type=int, default=0)
    ap.add_argument("--lookup-port", type=int, default=0)
    ap.add_argument("--cert", default=os.path.join(HERE, "server.pem"))
    args = ap.parse_args()
    ET.register_namespace("soap", SOAP)
    ET.register_namespace("atws", NS)
    ET.register_namespace("xsi", XSI)
    ET.register_namespace("xsd", XSD)
    with open(args.data) as f:
        data = json.load(f)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(args.cert)
    zone = type("ZoneHandler", (Handler,), {"zone": True})
    lookup = type("LookupHandler", (Handler,), {"zone": False})
    zone_port = serve(args.port, zone, ctx)
    Handler.state = State(data, "https://127.0.0.1:%d%s" % (zone_port, PATH))
    lookup_port = serve(args.lookup_port, lookup)
    print("zone https://127.0.0.1:%d%s" % (zone_port, PATH), flush=True)
    print("lookup http://127.0.0.1:%d%s" % (lookup_port, PATH), flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
