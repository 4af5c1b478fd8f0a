#!/usr/bin/env python3
"""Stand-in for the management server that the agent (004) checks in with and that the manager UI
(008) talks to: the server's IServer/ISecureServer SOAP service.

It listens on 127.0.0.1 only, plain HTTP (the agent's channel with its secure channel off) and, on
the same port, HTTPS with server.pem beside it (a self-signed certificate for 127.0.0.1, made with
openssl for this stand-in): a connection whose first byte opens a TLS handshake is served over TLS.
Every POST with a SOAPAction "http://tempuri.org/IServer/<Op>" (or ISecureServer), to any path, is
one SOAP 1.1 call of operation <Op>: the parameters the caller sends are kept by operation, and the
reply is <OpResponse xmlns="http://tempuri.org/"> with an <OpResult> where the operation has an
answer here, empty otherwise (a void operation's reply; a caller of any other operation reads
null or its type's default). CreateInternalRequest (the sign-up in the browser) is answered with
the ActionNotSupported fault of a server without it.

The secure channel's message security (version 2, AES-256): Sync takes the caller's RSA public key
(K: base64 of its XML) and answers a new client token (CT) with a new AES key and IV, encrypted
with that key (AK: RSA-OAEP with SHA-1 of the key bytes followed by the 16 IV bytes; SV 2, no
server key). A request whose body is <Z> (base64 of a SecureMessage XML, whose D is the AES-CBC,
zero-padded, of the base64 of the operation element) is decrypted with the key of the token in its
X-Jalnelin-CToken header, answered as the plain call of its operation is, and the reply encrypted
the same way; a token it does not know is answered with the ResyncMessageSecurityFault that makes
the caller sync again (keys are kept in memory only).

Answers (DataContract XML, namespace http://schemas.datacontract.org/2004/07/RalleZa.Types):
- RegisterComputer (and its Windows/Linux/Mac forms) and RegisterSystem with System information
  register the computer by its identifier (each new computer gets the next id); RegisterOnline,
  the Register* calls and RegisterSystem hand out the commands (Request[]; Requests with the
  caller's AgentRequestIdentifier for RegisterSystem) queued for that computer or for any
  computer. A computer not registered yet gets a Register command instead.
- GetServerInfo, GetServerInfoForAccount: "serverInfo" of the JSON file given with --data
  (a BuildNumber below 2 keeps the agent on the plain channel); GetServerSupportedFeatures: its
  Features; GetAgentCommunicationData: "agentCommunicationData" (no relay, no REST).
- GetVirtualizationData answers the agent's data packet with a packet of the same action key whose
  Payload is the JSON answer: "connectors" of the data file (ConnectorDetails) for GET_CONNECTORS,
  the one of the packet's ConnectorId for GET_CONNECTOR_DETAILS, the "virtualDevices" entry of
  the packet's device identifier for GET_DEVICE_ENROLLMENT_DATA. GetServerModuleInfo answers the
  "serverModules" entry (ServerModuleInfo) of the module's Id, GetServerModulesInfo lists them.
- Files it serves itself: GET /packages/<name> a zip of "packages"[name] (entry name: file, a path
  relative to the data file's folder), GET /feeds/<name> the JSON of "feeds"[name] (the package
  installer client's software feeds). A DownloadUrl of "serverModules" or a feed's Url of
  "softwareFeeds" that starts with "/" is answered on this stand-in's address.
- GetPCConfigurationXmlToReload (ReloadConfiguration) answers, where the data file has a
  "configuration" (the administrator's edits), the computer's configuration (PCConfiguration's
  DataContract XML): the one the computer sent (SetPCConfigurationXml(WithParameters)) with those
  settings put in, or, before it sent one, those settings with the caller's account and this
  stand-in's plain (not secure) address (the agent takes every setting from it).
- The tools' answers, where the JSON file has them (else null): CheckForUpdate its "update"
  (a ServiceUpdateInfo), GetAutomationTaskData its "automationTasks" by the serial's TaskId,
  GetAutomationAdHocScriptData its "adHocScripts" by scriptUUID. A JSON list is an array member's
  items under one item name: {"Scripts": {"AutomationScriptData": [...]}}.
- GetGroupPolicyProfilesForComputer: the monitoring profiles of "groupPolicyProfiles" ({"SerialNumber", "Profiles":
  [{"ProfileId", "Name", "Settings": {name: text}}]}), asked for where the Features name PolicyProfiles; null without.
- GetServerModulesInfo: the "serverModules" of the JSON file (each Id, Version, DownloadUrl;
  none without).
- The account calls of the manager (008), from "accounts" of the data file (each "Username", an
  e-mail, "Password" and "Groups": the account's organization, each group {"Id", "Name",
  "Children"}): IsValidAccount and ValidateAccountWithErrorMessage (null, or why not) accept and
  Authenticate (an AuthenticateResponse, with "serverInfo") signs in only a listed e-mail with its
  password. The calls the manager makes once signed in name the account by its e-mail alone (its
  plain client sends no password): GetOrganizationalTree gives the account's groups,
  GetAgentGroup one group's registration (its path of names, and a token whose claims name this
  stand-in's address and the account), UnregisterSystem removes the registered computer of the
  identifier given (false where there is none or the account is not listed).
- Nothing to report: HasFeatures, GetCurrentNotifications(ForComputer) answer an empty list;
  update checks, configuration to reload (without "configuration") and the
  rest answer null. Where the result is a value type: true for what the server takes in
  (notifications, acknowledgements, reports, settings), false for the other account, sign-in and
  removal operations, 0 for GetCentralManagementVersion.
- The add-on calls, as a server without the add-ons' licence answers them, from "addons" of the
  data file: GetAddons lists its "statuses" (the add-ons the server has for the agent), GetAddon
  gives one (an add-on not there: only its type id); SetAddonStatus(es)/SetAddonStatusDetails
  answer the server's status of each add-on with the agent's status and installation id. Every
  status it answers is over quota (IsOverQuota), whatever the data file says, but for the add-on
  types a caller granted at POST /admin/quota (kept in memory only); GetAddonSettings and
  GetAddonGeneralSettings give "settings"/"generalSettings" by type id (Settings in base64), null
  where none; GetAddonLicense gives no hash;
  ProcessWindowsUpdatesV2 answers each available update with its "approvals" entry by KB
  article (else NotApplicable); GetCVEInfoForKbArticles knows no CVE; GetSoftwareFeeds gives
  "softwareFeeds"; BitdefenderGetDownloadLink gives no link (null).

Admin interface on the same port (JSON):
- POST /admin/commands {"command": "<RalleZa.Types.Command member>", "arguments": "...",
  "computer": "<computer identifier>"} queues a command (without "computer": for the next
  computer that checks in) and answers it with its Identifier; GET /admin/commands lists the
  commands not handed out yet.
- POST /admin/quota {"addonTypeId": N}: the statuses of that add-on type are answered within its
  quota from then on (a test's grant); answers the granted type ids.
- GET /admin/computers: the registered computers by identifier, with their ids.
- GET /admin/received: how many calls each operation got; GET /admin/received/<Op>: the calls
  of <Op> in order, each {"time", "parameters"}. A parameter reads as a string, null (nil), or
  an object of its members; members of one name that repeat (items of an array) read as a list.

usage: management_server_stub.py --data data.json [--port 0]
Prints "listening URL" once it accepts connections.
"""
import argparse
import base64
import datetime
import io
import json
import os
import re
import socket
import ssl
import sys
import threading
import uuid
import zipfile
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

from cryptography.hazmat.primitives import hashes
from cryptography.hazmat.primitives.asymmetric import padding, rsa
from cryptography.hazmat.primitives.ciphers import Cipher, algorithms, modes

SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/"
XSI_NS = "http://www.w3.org/2001/XMLSchema-instance"
OPERATION_NS = "http://tempuri.org/"
TYPES_NS = "http://schemas.datacontract.org/2004/07/RalleZa.Types"
ARRAYS_NS = "http://schemas.microsoft.com/2003/10/Serialization/Arrays"
REGISTER_OPERATIONS = ("RegisterComputer", "RegisterWindowsComputer", "RegisterLinuxComputer", "RegisterMacComputer")
# The operations whose result is a value type, which an empty reply leaves unreadable: what the
# server takes in answers true, the account, sign-in and removal operations that no account
# answers false (nothing is done), GetCentralManagementVersion 0.
ACCEPTED = ("AcknowledgeCommandRequest", "AddNotification", "AddNotificationWithTitle", "ReportUnexpectedEvent",
            "SendNotification", "SetAssociatedAccounts", "SetGroupPolicyBytes", "SetGroupPolicyXml", "SetIPRestrictions",
            "SetMobileDeviceAccessPolicy", "SetReportCollectionSettings")
# The add-on calls' results are of RalleZa.Types.Addons (the OS patch ones of its namespaces).
ADDON_NAMESPACES = {"ProcessWindowsUpdatesV2": ".Addons.OSPatch.WindowsUpdates", "GetCVEInfoForKbArticles": ".Addons.OSPatch",
                    "GetSoftwareFeeds": ".Addons.OSPatch", "GetAddonLicense": ".Addons", "GetAddons": ".Addons",
                    "GetAddon": ".Addons", "SetAddonStatus": ".Addons", "SetAddonStatuses": ".Addons",
                    "SetAddonStatusDetails": ".Addons", "GetAddonSettings": ".Addons", "GetAddonGeneralSettings": ".Addons"}
REFUSED = ("BlockUnblockMobileDevice", "ChangeAccountPassword", "ChangeEmailAddress", "CompletelyRemoveRegisteredComputer",
           "CreateAccount", "DeleteGroupPolicy", "DeleteMobileDevice", "EmailAddressIsAvailable", "RemoveRegisteredComputer",
           "ResetAccountPassword", "ResetPassword", "SendPasswordResetCode", "SendUsernameReminder", "UpdateAccountInfo",
           "UsernameIsAvailable", "ValidateTwoStepAuthentication")
# What WCF answers an operation the service does not have (SOAP 1.1, no addressing).
NOT_SUPPORTED = ('<s:Fault><faultcode xmlns:a="http://schemas.microsoft.com/ws/2005/05/addressing/none">a:ActionNotSupported'
                 '</faultcode><faultstring xml:lang="en-US">The message with Action \'%s\' cannot be processed at the receiver, '
                 'due to a ContractFilter mismatch at the EndpointDispatcher.</faultstring></s:Fault>')
RESYNC = ('<s:Fault><faultcode>s:Client</faultcode><faultstring xml:lang="en-US">%s</faultstring><detail><ResyncMessageSecurityFault '
          'xmlns="http://schemas.datacontract.org/2004/07/ELLEDEX.Framework.Utils.Security"><Reason>%s</Reason>'
          '</ResyncMessageSecurityFault></detail></s:Fault>')


class Pairs(dict):
    """A Dictionary<string, string> member: KeyValueOfstringstring items of the Arrays namespace."""


class Items:
    """An array member: its items are written as elements named after their type."""

    def __init__(self, item_name, values):
        self.item_name = item_name
        self.values = values


class Xml:
    """A member written as the XML given (elements of other namespaces than RalleZa.Types)."""

    def __init__(self, text):
        self.text = text


def profiles_xml(value):
    """GroupPolicyProfilesValue's members: each AgentGroupProfile with its ProfileMetadata member first."""
    profile = '<g:AgentGroupProfile><p:ProfileId xmlns:p="%s.Profiles">%d</p:ProfileId><g:Name>%s</g:Name>%s</g:AgentGroupProfile>'
    return Xml('<g:Profiles xmlns:g="%s.GroupPolicies">%s</g:Profiles><g:SerialNumber xmlns:g="%s.GroupPolicies">%d</g:SerialNumber>' % (
        TYPES_NS, "".join(profile % (TYPES_NS, p["ProfileId"], escape(p["Name"]), to_xml("g:Settings", Pairs(p["Settings"])))
                          for p in value["Profiles"]), TYPES_NS, value["SerialNumber"]))


def to_xml(tag, value, attributes=""):
    if isinstance(value, list):
        # A JSON list is the items of an array member, each written under the one item name.
        return "".join(to_xml(tag, item) for item in value)
    if value is None:
        return '<%s%s i:nil="true"/>' % (tag, attributes)
    if isinstance(value, bool):
        text = "true" if value else "false"
    elif isinstance(value, Pairs):
        attributes += ' xmlns:b="%s"' % ARRAYS_NS
        text = "".join("<b:KeyValueOfstringstring><b:Key>%s</b:Key><b:Value>%s</b:Value></b:KeyValueOfstringstring>"
                       % (escape(k), escape(str(v))) for k, v in value.items())
    elif isinstance(value, dict):
        # DataContract members without an Order are read in ordinal order of their names.
        text = "".join(to_xml("a:" + name, value[name]) for name in sorted(value))
    elif isinstance(value, Xml):
        text = value.text
    elif isinstance(value, Items):
        text = "".join(to_xml("a:" + value.item_name, item) for item in value.values)
    else:
        text = escape(str(value))
    return "<%s%s>%s</%s>" % (tag, attributes, text, tag)


def token(claims):
    """An unsigned JWT of the claims: header, payload and an empty signature, URL-safe base64."""
    part = lambda value: base64.urlsafe_b64encode(json.dumps(value).encode("utf-8")).decode("ascii").rstrip("=")
    return "%s.%s." % (part({"alg": "none", "typ": "JWT"}), part(claims))


def group_path(groups, group_id, names=()):
    """The names from the top group down to the group of the id, or None where there is none."""
    for group in groups:
        path = names + (group["Name"],)
        if str(group["Id"]) == str(group_id):
            return path
        found = group_path(group.get("Children") or [], group_id, path)
        if found:
            return found
    return None


def tree(group):
    return {"Children": Items("OrganizationTree", [tree(g) for g in group.get("Children") or []]), "Id": group["Id"], "Name": group["Name"]}


def local_name(tag):
    return tag.rsplit("}", 1)[-1]


def to_value(element):
    if element.get("{%s}nil" % XSI_NS) == "true":
        return None
    children = list(element)
    if not children:
        return element.text or ""
    names = [local_name(child.tag) for child in children]
    if len(children) > 1 and len(set(names)) == 1:
        return [to_value(child) for child in children]
    return {name: to_value(child) for name, child in zip(names, children)}


def listed(value):
    """The items of an array parameter (to_value reads one item as an object of its name, none as "")."""
    return value if isinstance(value, list) else list(value.values()) if isinstance(value, dict) else []


def parse_call(body):
    """The operation element of a SOAP 1.1 envelope, with the header dropped where it does not
    parse (address headers are copied into it as the caller builds them)."""
    text = body.decode("utf-8")
    try:
        envelope = ET.fromstring(text)
    except ET.ParseError:
        envelope = ET.fromstring(re.sub(r"<(\w+:|)Header[\s>].*?</\1Header>", "", text, count=1, flags=re.S))
    soap_body = envelope.find("{%s}Body" % SOAP_NS)
    if soap_body is None or len(soap_body) == 0:
        raise ValueError("no SOAP body")
    return soap_body[0]


def edited_configuration(kept, settings):
    """The PCConfiguration XML a computer sent, each of the settings given set in its Settings table
    (a Dictionary<string, string>: KeyValueOfstringstring entries)."""
    root = ET.fromstring(re.sub(r"^<\?xml[^>]*\?>", "", kept).strip())
    table = root.find("{%s}Settings" % TYPES_NS)
    if table is None:
        table = ET.Element("{%s}Settings" % TYPES_NS)
        root.insert(0, table)
    entries = {entry.findtext("{%s}Key" % ARRAYS_NS): entry for entry in table}
    for name, value in settings.items():
        entry = entries.get(name)
        if entry is None:
            entry = ET.SubElement(table, "{%s}KeyValueOfstringstring" % ARRAYS_NS)
            ET.SubElement(entry, "{%s}Key" % ARRAYS_NS).text = name
            ET.SubElement(entry, "{%s}Value" % ARRAYS_NS)
        entry.find("{%s}Value" % ARRAYS_NS).attrib.pop("{%s}nil" % XSI_NS, None)
        entry.find("{%s}Value" % ARRAYS_NS).text = value
    return ET.tostring(root, encoding="unicode")


def aes(keys):
    return Cipher(algorithms.AES(keys[0]), modes.CBC(keys[1]))


def decrypt(keys, text):
    """The operation element a secure request's <Z> carries."""
    data = base64.b64decode(ET.fromstring(base64.b64decode(text)).findtext("D"))
    decryptor = aes(keys).decryptor()
    return ET.fromstring(base64.b64decode((decryptor.update(data) + decryptor.finalize()).rstrip(b"\0")))


def encrypt(keys, xml):
    """The <Z> text of a secure reply: the reply element's XML as the caller decrypts it."""
    data = base64.b64encode(xml.encode("utf-8"))
    encryptor = aes(keys).encryptor()
    data = encryptor.update(data + b"\0" * (-len(data) % 16)) + encryptor.finalize()
    return base64.b64encode(("<SecureMessage><D>%s</D></SecureMessage>" % base64.b64encode(data).decode("ascii")).encode("utf-8")).decode("ascii")


def public_key(text):
    """The RSA public key of a sync request's K (base64 of <RSAKeyValue> XML)."""
    key = ET.fromstring(base64.b64decode(text))
    number = lambda name: int.from_bytes(base64.b64decode(key.findtext(name)), "big")
    return rsa.RSAPublicNumbers(number("Exponent"), number("Modulus")).public_key()


class ManagementServer:
    def __init__(self, data):
        self.data = data
        self.lock = threading.Lock()
        self.computers = {}
        self.queue = []
        self.received = {}
        self.configurations = {}
        self.next_request = 1
        self.next_computer = 0
        self.quota = set()
        self.sessions = {}
        self.token = str(uuid.uuid4())

    def queue_command(self, command, arguments, computer):
        with self.lock:
            request = {
                "Arguments": arguments,
                "Command": command,
                "ComputerIdentifier": computer,
                "Identifier": str(self.next_request),
                "MobileDeviceIdentifier": None,
            }
            self.next_request += 1
            self.queue.append(request)
            return request

    def register(self, identifier, name):
        if identifier and identifier not in self.computers:
            self.next_computer += 1
            self.computers[identifier] = {"id": self.next_computer, "name": name}

    def take_commands(self, identifier):
        if identifier not in self.computers:
            return [{"Arguments": None, "Command": "Register", "ComputerIdentifier": identifier,
                     "Identifier": None, "MobileDeviceIdentifier": None}]
        taken = [r for r in self.queue if r["ComputerIdentifier"] in (None, identifier)]
        self.queue = [r for r in self.queue if r not in taken]
        return [dict(r, ComputerIdentifier=identifier) for r in taken]

    def account(self, username, password=None):
        """The listed account of the e-mail (with this password, where one is given), or None."""
        return next((a for a in self.data.get("accounts", []) if a["Username"].lower() == (username or "").lower()
                     and (password is None or a["Password"] == password)), None)

    def call(self, operation, parameters):
        """Keeps the call and returns the XML of its result, or None for an empty reply."""
        with self.lock:
            self.received.setdefault(operation, []).append(
                {"time": datetime.datetime.now(datetime.timezone.utc).isoformat(), "parameters": parameters})
            if operation in REGISTER_OPERATIONS:
                computer = parameters.get("computer") or {}
                self.register(computer.get("Identifier"), computer.get("Name"))
                return Items("Request", self.take_commands(computer.get("Identifier")))
            if operation == "RegisterOnline":
                return Items("Request", self.take_commands(parameters.get("computerIdentifier")))
            if operation == "RegisterSystem":
                registration = parameters.get("registration") or {}
                if isinstance(registration.get("System"), dict):
                    self.register(registration.get("SystemIdentifier"), registration["System"].get("Name"))
                return {"AgentRequestIdentifier": registration.get("AgentRequestIdentifier"),
                        "Commands": Items("Request", self.take_commands(registration.get("SystemIdentifier")))}
            if operation == "Sync":
                request = parameters.get("request") or {}
                keys = (os.urandom(32), os.urandom(16))
                client_token = str(uuid.uuid4())
                self.sessions[client_token] = keys
                sealed = public_key(request.get("K")).encrypt(keys[0] + keys[1], padding.OAEP(
                    mgf=padding.MGF1(hashes.SHA1()), algorithm=hashes.SHA1(), label=None))
                return {"AK": base64.b64encode(sealed).decode("ascii"), "CT": client_token, "E": False, "K": None, "R": None,
                        "ST": self.token, "SV": 2}
            if operation == "UnregisterSystem":
                return self.account(parameters.get("username")) is not None and self.computers.pop(parameters.get("systemIdentifier"), None) is not None
            if operation in ("SetPCConfigurationXml", "SetPCConfigurationXmlWithParameters"):
                self.configurations[parameters.get("computerIdentifier")] = parameters.get("pcConfigurationXml")
            if operation == "GetPCConfigurationXmlToReload" and "configuration" in self.data:
                kept = self.configurations.get(parameters.get("computerIdentifier"))
                if kept:
                    return edited_configuration(kept, self.data["configuration"])
                settings = dict(self.data["configuration"], AccountUsername=parameters.get("username"), UseCustomServer="True",
                                CustomServerAddress=self.address, Secure="False")
                return to_xml("a:PCConfiguration", {"Settings": Pairs(settings), "Version": "1"},
                              ' xmlns:a="%s" xmlns:i="%s"' % (TYPES_NS, XSI_NS))
        if operation in ("GetServerInfo", "GetServerInfoForAccount"):
            return self.data["serverInfo"]
        if operation == "IsValidAccount":
            return self.account(parameters.get("username"), parameters.get("password") or "") is not None
        if operation == "ValidateAccountWithErrorMessage":
            return None if self.account(parameters.get("username"), parameters.get("password") or "") else "Invalid Username or Password."
        if operation == "Authenticate":
            request = parameters.get("request") or {}
            valid = self.account(request.get("Username"), request.get("Password") or "") is not None
            return {"ErrorMessage": None if valid else "Invalid Username or Password.", "IsError": not valid,
                    "ServerInfo": self.data["serverInfo"] if valid else None, "ShouldStop": False}
        if operation in ("GetOrganizationalTree", "GetAgentGroup"):
            account = self.account(parameters.get("username"))
            if account is None:
                return None
            if operation == "GetOrganizationalTree":
                return Items("OrganizationTree", [tree(g) for g in account.get("Groups", [])])
            path = group_path(account.get("Groups", []), parameters.get("agetGroupId"))
            return path and {"FullName": " / ".join(path), "Token": token({
                "Server": self.address, "Username": account["Username"], "iss": self.address, "sub": account["Username"],
                "GroupId": parameters.get("agetGroupId")})}
        if operation == "GetServerSupportedFeatures":
            return self.data["serverInfo"].get("Features") or ""
        if operation == "GetGroupPolicyProfilesForComputer" and "groupPolicyProfiles" in self.data:
            return profiles_xml(self.data["groupPolicyProfiles"])
        if operation == "GetAgentCommunicationData":
            return self.data["agentCommunicationData"]
        # The tools' answers, from data keys of their own (none: null): update, automation task and
        # ad-hoc script data.
        if operation == "CheckForUpdate":
            return self.data.get("update")
        if operation == "GetAutomationTaskData":
            return self.data.get("automationTasks", {}).get((parameters.get("taskSerial") or {}).get("TaskId"))
        if operation == "GetAutomationAdHocScriptData":
            return self.data.get("adHocScripts", {}).get(parameters.get("scriptUUID"))
        if operation in ("HasFeatures", "GetCurrentNotifications", "GetCurrentNotificationsForComputer"):
            return Items("", [])
        if operation == "GetServerModulesInfo":
            return {"Modules": Items("ServerModuleInfo", [self.located(m, "DownloadUrl") for m in self.data.get("serverModules", [])])}
        if operation == "GetServerModuleInfo":
            return next((self.located(m, "DownloadUrl") for m in self.data.get("serverModules", []) if str(m["Id"]) == parameters.get("serverModuleType")), None)
        if operation == "GetVirtualizationData":
            return self.virtualization(parameters.get("dataPacket") or {})
        if operation in ACCEPTED or operation in REFUSED:
            return operation in ACCEPTED
        if operation == "GetCentralManagementVersion":
            return 0
        if operation in ADDON_NAMESPACES:
            return self.addon_answer(operation, parameters, self.data.get("addons", {}))
        return None

    def virtualization(self, packet):
        request = json.loads(packet.get("Payload") or "null")
        connectors = self.data.get("connectors", [])
        answers = {"GET_CONNECTORS": connectors,
                   "GET_CONNECTOR_DETAILS": next((c for c in connectors if isinstance(request, dict) and c["ConnectorId"] == request.get("ConnectorId")), None),
                   "GET_DEVICE_ENROLLMENT_DATA": self.data.get("virtualDevices", {}).get(request) if isinstance(request, str) else None}
        return dict(packet, Payload=json.dumps(answers.get(packet.get("ActionKey"))))

    def addon_answer(self, operation, parameters, addons):
        held = {int(s["AddonTypeId"]): s for s in addons.get("statuses", [])}
        type_id = parameters.get("addonTypeId") or parameters.get("addonId")

        def quota(answer):
            return dict(answer, IsOverQuota=int(answer["AddonTypeId"]) not in self.quota)

        def status(sent):
            return quota(dict(held.get(int(sent["AddonTypeId"]), {"AddonTypeId": sent["AddonTypeId"], "Active": False}),
                              Status=sent.get("Status"), InstallationId=sent.get("InstallationId")))
        if operation == "GetAddons":
            return {"Addons": Items("AddonAgentStatus", [quota(s) for s in held.values()])}
        if operation == "GetAddon":
            return quota(held.get(int(type_id), {"AddonTypeId": type_id}))
        if operation in ("SetAddonStatus", "SetAddonStatusDetails"):
            return status(parameters["status"])
        if operation == "SetAddonStatuses":
            sent = listed(parameters["statuses"].get("Statuses"))
            return {"All": parameters["statuses"].get("All"), "Statuses": Items("AddonAgentStatus", [status(s) for s in sent])}
        if operation in ("GetAddonSettings", "GetAddonGeneralSettings"):
            return addons.get("settings" if operation == "GetAddonSettings" else "generalSettings", {}).get(str(type_id))
        if operation == "GetAddonLicense":
            return {"Hash": None}
        if operation == "ProcessWindowsUpdatesV2":
            return Items("UpdateEvaluationResult", [{
                "UpdateId": u.get("UpdateId"), "RevisionNumber": u.get("RevisionNumber"), "ApprovalType": "Rule",
                "ApprovalStatus": addons.get("approvals", {}).get(u.get("KbArticle"), "NotApplicable")}
                for u in listed(parameters.get("availableUpdates"))])
        if operation == "GetCVEInfoForKbArticles":
            return Items("KbArticleCVEInfo", [])
        return Items("OSPatchSoftwareFeed", [self.located(f, "Url") for f in addons.get("softwareFeeds", [])])

    def located(self, entry, key):
        """The entry with an address of this stand-in's files ("/...") made whole."""
        return dict(entry, **{key: "http://" + self.address + entry[key]}) if (entry.get(key) or "").startswith("/") else entry

    def package(self, name):
        """The zip of "packages"[name], each entry from its file."""
        buffer = io.BytesIO()
        with zipfile.ZipFile(buffer, "w") as package:
            for entry, path in self.data["packages"][name].items():
                package.write(os.path.join(self.folder, path), entry)
        return buffer.getvalue()


def make_handler(server):
    class Handler(BaseHTTPRequestHandler):
        def log_message(self, *args):
            pass

        def reply(self, status, data, content_type):
            self.send_response(status)
            self.send_header("Content-Type", content_type)
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def reply_json(self, status, body):
            self.reply(status, json.dumps(body).encode("utf-8"), "application/json; charset=utf-8")

        def reply_soap(self, status, content):
            envelope = '<s:Envelope xmlns:s="%s"><s:Body>%s</s:Body></s:Envelope>' % (SOAP_NS, content)
            self.reply(status, envelope.encode("utf-8"), "text/xml; charset=utf-8")

        def do_GET(self):
            path = self.path.split("?")[0].rstrip("/")
            with server.lock:
                if path == "/admin/commands":
                    return self.reply_json(200, server.queue)
                if path == "/admin/computers":
                    return self.reply_json(200, server.computers)
                if path == "/admin/received":
                    return self.reply_json(200, {op: len(calls) for op, calls in server.received.items()})
                if path.startswith("/admin/received/"):
                    return self.reply_json(200, server.received.get(path[len("/admin/received/"):], []))
            name = path.rsplit("/", 1)[-1]
            if path.startswith("/packages/") and name in server.data.get("packages", {}):
                return self.reply(200, server.package(name), "application/zip")
            if path.startswith("/feeds/") and name in server.data.get("feeds", {}):
                return self.reply_json(200, server.data["feeds"][name])
            self.reply_json(404, {"error": "not found"})

        def do_POST(self):
            length = int(self.headers.get("Content-Length", "0"))
            body = self.rfile.read(length)
            if self.path.split("?")[0].rstrip("/") == "/admin/quota":
                try:
                    granted = int(json.loads(body.decode("utf-8"))["addonTypeId"])
                except (ValueError, KeyError, TypeError):
                    return self.reply_json(400, {"error": 'expected {"addonTypeId": ID}'})
                with server.lock:
                    server.quota.add(granted)
                    return self.reply_json(200, sorted(server.quota))
            if self.path.split("?")[0].rstrip("/") == "/admin/commands":
                try:
                    command = json.loads(body.decode("utf-8"))
                    request = server.queue_command(command["command"], command.get("arguments"), command.get("computer"))
                except (ValueError, KeyError, TypeError):
                    return self.reply_json(400, {"error": 'expected {"command": NAME, "arguments": TEXT, "computer": ID}'})
                return self.reply_json(201, request)
            try:
                element = parse_call(body)
            except (ValueError, ET.ParseError) as error:
                fault = "<s:Fault><faultcode>s:Client</faultcode><faultstring>%s</faultstring></s:Fault>" % escape(str(error))
                return self.reply_soap(500, fault)
            action = self.headers.get("SOAPAction", "").strip('"')
            keys = None
            if local_name(element.tag) == "Z":
                with server.lock:
                    keys = server.sessions.get(self.headers.get("X-Jalnelin-CToken"))
                try:
                    element = decrypt(keys, element.text)
                except (TypeError, ValueError, ET.ParseError):
                    reason = "The message does not decrypt with the keys of its client token; synchronize again."
                    return self.reply_soap(500, RESYNC % (reason, reason))
            operation = action.rsplit("/", 1)[-1] if action else local_name(element.tag)
            result = server.call(operation, {local_name(child.tag): to_value(child) for child in element})
            if operation == "CreateInternalRequest":
                return self.reply_soap(500, NOT_SUPPORTED % escape(action))
            if result is None:
                content = '<%sResponse xmlns="%s"/>' % (operation, OPERATION_NS)
            else:
                content = '<%sResponse xmlns="%s">%s</%sResponse>' % (operation, OPERATION_NS, to_xml(
                    operation + "Result", result, ' xmlns:a="%s" xmlns:i="%s"' % (TYPES_NS + ADDON_NAMESPACES.get(operation, ""), XSI_NS)), operation)
            self.reply_soap(200, content if keys is None else "<Z>%s</Z>" % encrypt(keys, content))

    return Handler


class Server(ThreadingHTTPServer):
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
    args = parser.parse_args()
    with open(args.data, encoding="utf-8") as f:
        data = json.load(f)
    management_server = ManagementServer(data)
    management_server.folder = os.path.dirname(os.path.abspath(args.data))
    server = Server(("127.0.0.1", args.port), make_handler(management_server))
    server.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    server.tls.load_cert_chain(os.path.join(os.path.dirname(os.path.abspath(__file__)), "server.pem"))
    management_server.address = "127.0.0.1:%d" % server.server_address[1]
    print("listening http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    return 0


if __name__ == "__main__":
    sys.exit(main())
