#!/usr/bin/env python3
"""Stand-in for an Active Directory domain controller: the LDAP v3 service that 015_RalleZa's
Management.ADSI.ActiveDirectoryManager and Management.ADSI.GPO.GPOManager reach through
System.DirectoryServices (ADSI on Windows, Mono's own LDAP client here).

It serves plain LDAP on 127.0.0.1 only (BER written here, standard library only) and answers, from
the directory in the JSON file given with --data (see data.json beside this file: the forest root
domain, its configuration partition with the Partitions container and crossRef objects, users and
groups, organizational units, the domains' group policy containers), what the managers send:
simple bind (anonymous, or a user's DN, user@domain or DOMAIN\\user with its password), search
with base, one-level and subtree scope and the filters and, or, not, equality, substrings, >=, <=
and present, modify with add, delete and replace, add of an entry under an existing one, delete
of an entry without children, and unbind. The RootDSE is made from the directory (base "" or, as
Mono's client sends for the path LDAP://server/RootDSE, "RootDSE"). As a domain controller does,
it keeps a search in the naming context of its base (a child domain is not searched from its
parent), keeps memberOf from the groups' member values, returns primaryGroupToken only when asked
for, never returns unicodePwd, takes a password reset only as the quoted UTF-16LE unicodePwd,
takes only 0 (or -1 for pwdLastSet) for lockoutTime and pwdLastSet, moves the membership when
primaryGroupID changes, and locks a user (lockoutTime) after the domain's lockoutThreshold of
failed binds. Changes stay in memory; nothing is written back to the file.

usage: ldap_directory_stub.py --data data.json [--port 0]
Prints "listening on PORT" once it accepts connections.
"""
import argparse
import json
import socketserver
import sys
import threading
import time

SUCCESS, PROTOCOL_ERROR = 0, 2
NO_SUCH_ATTRIBUTE, ATTRIBUTE_OR_VALUE_EXISTS, NO_SUCH_OBJECT = 16, 20, 32
INVALID_CREDENTIALS, UNWILLING_TO_PERFORM = 49, 53
OBJECT_CLASS_VIOLATION, NOT_ALLOWED_ON_NON_LEAF, ENTRY_ALREADY_EXISTS = 65, 66, 68
CONSTRUCTED = {"primarygrouptoken"}
HIDDEN = {"unicodepwd"}


# ---- BER ----------------------------------------------------------------------------------------

def read_tlv(data, pos):
    tag = data[pos]
    length = data[pos + 1]
    pos += 2
    if length & 0x80:
        count = length & 0x7F
        length = int.from_bytes(data[pos:pos + count], "big")
        pos += count
    return tag, data[pos:pos + length], pos + length


def children(data):
    items, pos = [], 0
    while pos < len(data):
        tag, value, pos = read_tlv(data, pos)
        items.append((tag, value))
    return items


def to_int(value):
    return int.from_bytes(value, "big", signed=True) if value else 0


def tlv(tag, value):
    length = len(value)
    if length < 0x80:
        head = bytes([length])
    else:
        raw = length.to_bytes((length.bit_length() + 7) // 8, "big")
        head = bytes([0x80 | len(raw)]) + raw
    return bytes([tag]) + head + value


def ber_int(tag, number):
    return tlv(tag, number.to_bytes(max(1, (number.bit_length() + 8) // 8), "big", signed=True))


def octets(text, tag=0x04):
    return tlv(tag, text if isinstance(text, bytes) else text.encode("utf-8"))


def result(tag, code, message=""):
    return tlv(tag, ber_int(0x0A, code) + octets("") + octets(message))


# ---- names and values ---------------------------------------------------------------------------

def split_dn(dn):
    parts, current, escaped = [], "", False
    for char in dn:
        if escaped:
            current += char
            escaped = False
        elif char == "\\":
            current += char
            escaped = True
        elif char == ",":
            parts.append(current.strip())
            current = ""
        else:
            current += char
    if current.strip():
        parts.append(current.strip())
    return parts


def norm(dn):
    return ",".join("=".join(p.strip() for p in rdn.split("=", 1)) for rdn in split_dn(dn)).lower()


def parent(dn):
    return ",".join(split_dn(dn)[1:])


def filetime_now():
    return int(time.time() * 10000000) + 116444736000000000


def as_number(text):
    try:
        return int(text)
    except ValueError:
        return None


class LdapError(Exception):
    def __init__(self, code, message=""):
        super().__init__(message)
        self.code = code


# ---- the directory ------------------------------------------------------------------------------

class Directory:
    def __init__(self, data):
        self.lock = threading.Lock()
        self.root = data["forestRoot"]
        self.entries = {}
        for item in data["entries"]:
            entry = {}
            for name, value in item.items():
                if name != "dn":
                    entry[name.lower()] = [name, [str(v) for v in (value if isinstance(value, list) else [value])]]
            entry["distinguishedname"] = ["distinguishedName", [item["dn"]]]
            self.entries[norm(item["dn"])] = entry

    def dn(self, entry):
        return entry["distinguishedname"][1][0] if "distinguishedname" in entry else ""

    def values(self, entry, name):
        name = name.lower()
        if name == "memberof":
            mine = norm(self.dn(entry))
            return [self.dn(group) for group in self.entries.values()
                    if any(norm(m) == mine for m in self.values(group, "member"))]
        return entry[name][1] if name in entry else []

    def root_dse(self):
        config = "CN=Configuration," + self.root
        partitions = self.entries.get(norm("CN=Partitions," + config), {})
        root_domain = self.entries.get(norm(self.root), {})
        heads = [self.dn(self.entries[norm(v)]) for e in self.entries.values()
                 for v in self.values(e, "nCName") if norm(v) in self.entries]
        return {
            "namingcontexts": ["namingContexts", heads],
            "defaultnamingcontext": ["defaultNamingContext", [self.root]],
            "rootdomainnamingcontext": ["rootDomainNamingContext", [self.root]],
            "configurationnamingcontext": ["configurationNamingContext", [config]],
            "schemanamingcontext": ["schemaNamingContext", ["CN=Schema," + config]],
            "domainfunctionality": ["domainFunctionality", self.values(root_domain, "msDS-Behavior-Version")],
            "forestfunctionality": ["forestFunctionality", self.values(partitions, "msDS-Behavior-Version")],
            "supportedldapversion": ["supportedLDAPVersion", ["3"]],
            "objectclass": ["objectClass", ["top"]],
        }

    def context_of(self, key):
        heads = {norm(v) for e in self.entries.values() for v in self.values(e, "nCName")}
        while key and key not in heads:
            key = norm(parent(key))
        return key

    def domain_of(self, key):
        while key:
            entry = self.entries.get(key)
            if entry and "domaindns" in (v.lower() for v in self.values(entry, "objectClass")):
                return entry
            key = norm(parent(key))
        return {}

    # -- filters --

    def matches(self, entry, tag, value):
        if tag in (0xA0, 0xA1):
            results = [self.matches(entry, t, v) for t, v in children(value)]
            return all(results) if tag == 0xA0 else any(results)
        if tag == 0xA2:
            t, v = children(value)[0]
            return not self.matches(entry, t, v)
        if tag == 0x87:
            return bool(self.values(entry, value.decode()))
        if tag in (0xA3, 0xA5, 0xA6, 0xA8):
            (_, name), (_, wanted) = children(value)
            wanted = wanted.decode("utf-8", "replace")
            for have in self.values(entry, name.decode()):
                a, b = as_number(have), as_number(wanted)
                if a is None or b is None:
                    a, b = have.lower(), wanted.lower()
                if (tag in (0xA3, 0xA8) and a == b) or (tag == 0xA5 and a >= b) or (tag == 0xA6 and a <= b):
                    return True
            return False
        if tag == 0xA4:
            (_, name), (_, parts) = children(value)
            for have in self.values(entry, name.decode()):
                text, pos, ok = have.lower(), 0, True
                for part_tag, part in children(parts):
                    part = part.decode("utf-8", "replace").lower()
                    if part_tag == 0x80:
                        ok = text.startswith(part)
                        pos = len(part)
                    elif part_tag == 0x81:
                        found = text.find(part, pos)
                        ok = found >= 0
                        pos = found + len(part)
                    else:
                        ok = len(text) - len(part) >= pos and text.endswith(part)
                    if not ok:
                        break
                if ok:
                    return True
            return False
        return False

    # -- operations --

    def bind(self, name, password):
        if not name:
            return
        with self.lock:
            user = self.find_account(name)
            if user is None:
                raise LdapError(INVALID_CREDENTIALS, "no such account")
            if as_number((self.values(user, "lockoutTime") or ["0"])[0]) > 0:
                raise LdapError(INVALID_CREDENTIALS, "account locked out")
            if int((self.values(user, "userAccountControl") or ["0"])[0]) & 2:
                raise LdapError(INVALID_CREDENTIALS, "account disabled")
            if self.values(user, "unicodePwd") != [password]:
                bad = int((self.values(user, "badPwdCount") or ["0"])[0]) + 1
                user["badpwdcount"] = ["badPwdCount", [str(bad)]]
                domain = self.domain_of(norm(self.dn(user)))
                threshold = int((self.values(domain, "lockoutThreshold") or ["0"])[0])
                if 0 < threshold <= bad:
                    user["lockouttime"] = ["lockoutTime", [str(filetime_now())]]
                raise LdapError(INVALID_CREDENTIALS, "wrong password")
            user["badpwdcount"] = ["badPwdCount", ["0"]]

    def find_account(self, name):
        if "=" in name:
            return self.entries.get(norm(name))
        netbios = None
        if "\\" in name:
            netbios, name = name.split("\\", 1)
        for key, entry in self.entries.items():
            if "user" not in (v.lower() for v in self.values(entry, "objectClass")):
                continue
            if netbios is None and name.lower() in (v.lower() for v in self.values(entry, "userPrincipalName")):
                return entry
            if netbios is not None and name.lower() in (v.lower() for v in self.values(entry, "sAMAccountName")):
                domain = self.domain_of(key)
                crossrefs = [e for e in self.entries.values()
                             if norm((self.values(e, "nCName") or [""])[0]) == norm(self.dn(domain) if domain else "")]
                if any(netbios.lower() in (v.lower() for v in self.values(c, "nETBIOSName")) for c in crossrefs):
                    return entry
        return None

    def search(self, base, scope, filter_tag, filter_value, wanted, types_only):
        with self.lock:
            if base.lower() in ("", "rootdse") and scope == 0:
                candidates = [self.root_dse()]
            else:
                key = norm(base)
                if key not in self.entries:
                    raise LdapError(NO_SUCH_OBJECT, "no such object: " + base)
                # As on a domain controller, a search stays in the naming context of its base.
                context = self.context_of(key)
                candidates = []
                for other, entry in self.entries.items():
                    if (scope == 0 and other == key) or (scope == 1 and norm(parent(other)) == key) or \
                            (scope == 2 and (other == key or other.endswith("," + key))):
                        if other == key or self.context_of(other) == context:
                            candidates.append(entry)
            found = []
            for entry in candidates:
                if self.matches(entry, filter_tag, filter_value):
                    found.append((self.dn(entry), self.attributes(entry, wanted, types_only)))
            return found

    def attributes(self, entry, wanted, types_only):
        wanted = [w.lower() for w in wanted]
        every = not wanted or "*" in wanted
        names = {k: v[0] for k, v in entry.items() if k not in HIDDEN and (every or k in wanted)}
        if (every or "memberof" in wanted) and self.values(entry, "memberOf"):
            names["memberof"] = "memberOf"
        if every:
            for name in CONSTRUCTED:
                names.pop(name, None)
        return [(display, [] if types_only else self.values(entry, name)) for name, display in names.items()]

    def modify(self, dn, changes):
        with self.lock:
            key = norm(dn)
            if key not in self.entries:
                raise LdapError(NO_SUCH_OBJECT, "no such object: " + dn)
            entry = {k: [v[0], list(v[1])] for k, v in self.entries[key].items()}
            moves = []
            for operation, name, values in changes:
                lower = name.lower()
                if lower == "unicodepwd":
                    entry[lower] = [name, [self.new_password(operation, values)]]
                    entry["pwdlastset"] = ["pwdLastSet", [str(filetime_now())]]
                    continue
                values = [v.decode("utf-8") for v in values]
                if lower in ("pwdlastset", "lockouttime"):
                    allowed = ["0", "-1"] if lower == "pwdlastset" else ["0"]
                    if operation != 2 or len(values) != 1 or values[0] not in allowed:
                        raise LdapError(UNWILLING_TO_PERFORM, name + " takes only " + " or ".join(allowed))
                    values = [str(filetime_now())] if values[0] == "-1" else values
                    if lower == "lockouttime":
                        entry["badpwdcount"] = ["badPwdCount", ["0"]]
                if lower in ("memberof", "distinguishedname", "primarygrouptoken"):
                    raise LdapError(UNWILLING_TO_PERFORM, name + " cannot be changed")
                if lower == "primarygroupid" and values:
                    moves.append((self.dn(entry), list(self.values(entry, name)), values[0]))
                have = entry.setdefault(lower, [name, []])[1]
                if operation == 0:
                    for value in values:
                        if value.lower() in (h.lower() for h in have):
                            raise LdapError(ATTRIBUTE_OR_VALUE_EXISTS, name + ": " + value)
                        have.append(value)
                elif operation == 1:
                    if not have:
                        raise LdapError(NO_SUCH_ATTRIBUTE, name)
                    for value in values:
                        match = [h for h in have if h.lower() == value.lower()]
                        if not match:
                            raise LdapError(NO_SUCH_ATTRIBUTE, name + ": " + value)
                        have.remove(match[0])
                    if not values:
                        have.clear()
                else:
                    have[:] = values
                if not have:
                    del entry[lower]
            for user, old, new in moves:
                self.move_primary_group(user, old[0] if old else None, new)
            self.entries[key] = entry

    def add(self, dn, attributes):
        with self.lock:
            key = norm(dn)
            if key in self.entries:
                raise LdapError(ENTRY_ALREADY_EXISTS, "already exists: " + dn)
            if norm(parent(dn)) not in self.entries:
                raise LdapError(NO_SUCH_OBJECT, "no such parent: " + parent(dn))
            entry = {name.lower(): [name, [v.decode("utf-8") for v in values]] for name, values in attributes if values}
            if "objectclass" not in entry:
                raise LdapError(OBJECT_CLASS_VIOLATION, "an entry needs an objectClass")
            entry["distinguishedname"] = ["distinguishedName", [dn]]
            self.entries[key] = entry

    def delete(self, dn):
        with self.lock:
            key = norm(dn)
            if key not in self.entries:
                raise LdapError(NO_SUCH_OBJECT, "no such object: " + dn)
            if any(norm(parent(other)) == key for other in self.entries):
                raise LdapError(NOT_ALLOWED_ON_NON_LEAF, "has children: " + dn)
            del self.entries[key]

    def new_password(self, operation, values):
        if operation != 2 or len(values) != 1:
            raise LdapError(UNWILLING_TO_PERFORM, "unicodePwd is reset by replacing it")
        raw = values[0]
        text = raw.decode("utf-16-le", "replace") if len(raw) % 2 == 0 else ""
        if len(text) < 2 or text[0] != '"' or text[-1] != '"':
            raise LdapError(UNWILLING_TO_PERFORM, "unicodePwd must be the quoted password in UTF-16LE")
        return text[1:-1]

    def move_primary_group(self, user, old, new):
        groups = {(self.values(g, "primaryGroupToken") or [None])[0]: g for g in self.entries.values()}
        group = groups.get(new)
        if group is None or norm(user) not in (norm(m) for m in self.values(group, "member")):
            raise LdapError(UNWILLING_TO_PERFORM, "the primary group must be a group the user is a member of")
        group["member"][1] = [m for m in group["member"][1] if norm(m) != norm(user)]
        if old in groups and old != new:
            groups[old].setdefault("member", ["member", []])[1].append(user)


# ---- the protocol -------------------------------------------------------------------------------

class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        directory = self.server.directory
        buffer = b""
        while True:
            message = self.read_message(buffer)
            if message is None:
                return
            buffer = message[1]
            (_, message_id), (op, body) = children(message[0])[:2]
            message_id = to_int(message_id)
            reply = []
            try:
                if op == 0x60:
                    (_, _), (_, name), (auth_tag, password) = children(body)[:3]
                    if auth_tag != 0x80:
                        raise LdapError(UNWILLING_TO_PERFORM, "simple bind only")
                    directory.bind(name.decode("utf-8"), password.decode("utf-8"))
                    reply.append(result(0x61, SUCCESS))
                elif op == 0x42:
                    return
                elif op == 0x63:
                    parts = children(body)
                    base, scope = parts[0][1].decode("utf-8"), to_int(parts[1][1])
                    size_limit, types_only = to_int(parts[3][1]), to_int(parts[5][1]) != 0
                    wanted = [v.decode("utf-8") for _, v in children(parts[7][1])]
                    found = directory.search(base, scope, parts[6][0], parts[6][1], wanted, types_only)
                    for dn, attributes in found[:size_limit or None]:
                        encoded = b"".join(tlv(0x30, octets(name) + tlv(0x31, b"".join(octets(v) for v in values)))
                                           for name, values in attributes)
                        reply.append(tlv(0x64, octets(dn) + tlv(0x30, encoded)))
                    reply.append(result(0x65, 4 if size_limit and len(found) > size_limit else SUCCESS))
                elif op == 0x66:
                    (_, dn), (_, changes) = children(body)
                    parsed = []
                    for _, change in children(changes):
                        (_, operation), (_, modification) = children(change)
                        (_, name), (_, values) = children(modification)
                        parsed.append((to_int(operation), name.decode("utf-8"), [v for _, v in children(values)]))
                    directory.modify(dn.decode("utf-8"), parsed)
                    reply.append(result(0x67, SUCCESS))
                elif op == 0x68:
                    (_, dn), (_, attributes) = children(body)
                    parsed = []
                    for _, attribute in children(attributes):
                        (_, name), (_, values) = children(attribute)
                        parsed.append((name.decode("utf-8"), [v for _, v in children(values)]))
                    directory.add(dn.decode("utf-8"), parsed)
                    reply.append(result(0x69, SUCCESS))
                elif op == 0x4A:
                    directory.delete(body.decode("utf-8"))
                    reply.append(result(0x6B, SUCCESS))
                elif op == 0x50:
                    continue
                else:
                    reply.append(result(op + 1 if op != 0x77 else 0x78, PROTOCOL_ERROR, "operation not served"))
            except LdapError as error:
                code = {0x60: 0x61, 0x63: 0x65, 0x66: 0x67, 0x68: 0x69, 0x4A: 0x6B}.get(op, 0x78)
                reply.append(result(code, error.code, str(error)))
            sys.stderr.write("op 0x%02x -> %d message(s)\n" % (op, len(reply)))
            for item in reply:
                self.request.sendall(tlv(0x30, ber_int(0x02, message_id) + item))

    def read_message(self, buffer):
        while True:
            if len(buffer) >= 2:
                length = buffer[1]
                head = 2
                if length & 0x80:
                    head += length & 0x7F
                    if len(buffer) >= head:
                        length = int.from_bytes(buffer[2:head], "big")
                if len(buffer) >= head and len(buffer) >= head + length:
                    _, value, end = read_tlv(buffer, 0)
                    return value, buffer[end:]
            chunk = self.request.recv(65536)
            if not chunk:
                return None
            buffer += chunk


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--data", required=True)
    parser.add_argument("--port", type=int, default=0)
    options = parser.parse_args()
    with open(options.data) as file:
        directory = Directory(json.load(file))
    server = Server(("127.0.0.1", options.port), Handler)
    server.directory = directory
    print("listening on %d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
