#!/usr/bin/env python3
"""Stand-in for the tracker's API server, for local runs and tests only.

Serves what Connection.APIWrapper sends: POST /testconnection, /report and /upload, each a JSON
request with the e-mail and security key as HTTP basic credentials. Credentials are checked
against the accounts given at start; reports and uploaded activities are appended as one JSON
line each to the store file. Replies have the client's Response shapes: {"status": "1"} on
success, {"status": "0", "code", "msgs": [{"code", "msg"}]} with a Codes value otherwise.

    python3 api_server.py --port 8580 --account user@example.com:KEY --store uploads.jsonl
"""
import argparse
import base64
import binascii
import json
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

# Values of BelriRix.Utility.ErrorsAndCodes.Codes
ERRCODE_UNKNOWN_METHOD = -10
ERRCODE_AUTH_FAILED = -70
ERRCODE_MISSING_FIELDS = -80
ERRCODE_EMPTY_FIELDS = -85
ERRCODE_FIELD_ERR = -120

ACTIVITY_FIELDS = ("name", "start", "end", "is_manual")


class Refused(Exception):
    def __init__(self, http_status, code, msg):
        super().__init__(msg)
        self.http_status, self.code, self.msg = http_status, code, msg


def credentials(header):
    if not header or not header.startswith("Basic "):
        return "", ""
    try:
        user, _, key = base64.b64decode(header[6:]).decode("utf-8").partition(":")
    except (binascii.Error, UnicodeDecodeError):
        return "", ""
    return user, key


class Handler(BaseHTTPRequestHandler):
    accounts = {}
    store = None

    def do_POST(self):
        try:
            method = self.path.strip("/")
            if method not in ("testconnection", "report", "upload"):
                raise Refused(404, ERRCODE_UNKNOWN_METHOD, "UNKNOWN_METHOD_TYPE: " + method)
            user = self.authenticate()
            length = int(self.headers.get("Content-Length") or 0)
            try:
                request = json.loads(self.rfile.read(length) or b"{}")
            except ValueError:
                raise Refused(400, ERRCODE_MISSING_FIELDS, "MISSING_FIELDS: the request is no JSON")
            records = getattr(self, "on_" + method)(user, request)
            self.keep(records)
            self.reply(200, {"status": "1"})
        except Refused as refusal:
            self.reply(refusal.http_status, {"status": "0", "code": str(refusal.code),
                                             "msgs": [{"code": str(refusal.code), "msg": refusal.msg}]})

    def authenticate(self):
        user, key = credentials(self.headers.get("Authorization"))
        if not user or not key:
            raise Refused(400, ERRCODE_EMPTY_FIELDS, "EMPTY_FIELDS: the e-mail or the security key is empty")
        if self.accounts.get(user) != key:
            raise Refused(403, ERRCODE_AUTH_FAILED, "AUTH_FAILED: wrong e-mail or security key")
        return user

    def on_testconnection(self, user, request):
        return []

    def on_report(self, user, request):
        if "issue" not in request or not request.get("collector-ver-code"):
            raise Refused(400, ERRCODE_MISSING_FIELDS, "MISSING_FIELDS: issue and collector-ver-code")
        return [{"kind": "report", "user": user, "issue": request["issue"],
                 "version": request["collector-ver-code"]}]

    def on_upload(self, user, request):
        activities = request.get("activities")
        if not isinstance(activities, list):
            raise Refused(400, ERRCODE_MISSING_FIELDS, "MISSING_FIELDS: activities")
        for activity in activities:
            missing = [f for f in ACTIVITY_FIELDS if not (activity or {}).get(f)]
            if missing:
                raise Refused(400, ERRCODE_FIELD_ERR, "FIELD_ERR: an activity lacks " + ", ".join(missing))
        return [dict(activity, kind="activity", user=user) for activity in activities]

    def keep(self, records):
        if self.store and records:
            with open(self.store, "a", encoding="utf-8") as f:
                for record in records:
                    f.write(json.dumps(record) + "\n")

    def reply(self, http_status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(http_status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8580)
    parser.add_argument("--account", action="append", default=[], help="e-mail:security-key")
    parser.add_argument("--store", help="file that receives reports and activities, a JSON line each")
    args = parser.parse_args()
    Handler.accounts = dict(a.split(":", 1) for a in args.account)
    Handler.store = args.store
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("listening on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
