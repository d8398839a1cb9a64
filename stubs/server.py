#!/usr/bin/env python3
# Stand-in for the blog-publisher web server (the real server is not here).
# It listens on 127.0.0.1 only, keeps real in-memory state (users, the issued captcha,
# statistics counters, queued messages, the offered version) and logs every request it gets.
# Usage: python3 stubs/server.py [--port 8765] [--log FILE] [--user NAME:PASS ...] [--version X.Y.Z.W]
#        [--state FILE]   (the state is kept in FILE across restarts)
import argparse
import html
import json
import os
import random
import signal
import string
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote_plus, urlsplit
from xml.sax.saxutils import escape as xesc

LOCK = threading.RLock()
STATE = {
    "users": {},          # name -> {pass, email, fullname, flags}
    "captcha": None,      # the currently issued captcha code, or None
    "stats": {},          # paramName -> count (UpdateStatistics)
    "user_stats": {},     # user -> {paramName -> count} (UpdateUserStatistics)
    "messages": {},       # paramName -> [text, ...] queued
    "version": "1.0.0.0",
    "maintenance": False,
    "guest_seq": 0,
}
LOG_FILE = None
STATE_FILE = None
PORT = 8765
XML_HEAD = '<?xml version="1.0"?>'


def log_line(text):
    with LOCK:
        print(text, flush=True)
        if LOG_FILE:
            with open(LOG_FILE, "a", encoding="utf-8") as f:
                f.write(text + "\n")


def add_user(name, password, email="", fullname="", flags=None):
    STATE["users"][name] = {"pass": password, "email": email,
                            "fullname": fullname, "flags": flags or {}}


def ok_xml():
    return XML_HEAD + '<response><result id="validatationResult">OK</result></response>'


def page(title, body):
    return ("<html><head><title>%s</title></head><body>%s</body></html>"
            % (html.escape(title), body))


def new_captcha():
    code = "".join(random.choice(string.ascii_uppercase + string.digits) for _ in range(5))
    STATE["captcha"] = code
    return page("Captcha", '<div id="captcha">%s</div>' % code)


def installer_bytes():
    head = ("ELLAREL SETUP PLACEHOLDER\r\nThis is not a real installer; it stands in for "
            "ellarel_setup.msi served by the blog-publisher stand-in.\r\nVersion: %s\r\n"
            % STATE["version"]).encode("ascii", "replace")
    return head + bytes((i * 7) % 256 for i in range(max(0, 400 - len(head))))


class Handler(BaseHTTPRequestHandler):
    server_version = "BlogPublisherStandIn/1.0"
    protocol_version = "HTTP/1.0"

    def log_message(self, fmt, *args):  # default stderr logging replaced by log_line
        pass

    def _read(self):
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n) if n > 0 else b""
        return raw.decode("utf-8", "replace")

    def _send(self, code, body, ctype="text/html; charset=utf-8", extra=None):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        for k, v in (extra or {}).items():
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def _handle(self, method):
        raw = self._read() if method == "POST" else ""
        body = unquote_plus(raw).replace("\r", "\\r").replace("\n", "\\n")
        log_line(("%s %s %s" % (method, self.path, body)).rstrip())
        parts = urlsplit(self.path)
        path = parts.path
        q = {k: v[-1] for k, v in parse_qs(parts.query, keep_blank_values=True).items()}
        form = {k: v[-1] for k, v in parse_qs(raw, keep_blank_values=True).items()}
        args = dict(q, **form)
        try:
            with LOCK:
                self._route(method, path, args)
                if STATE_FILE:
                    with open(STATE_FILE, "w", encoding="utf-8") as f:
                        json.dump(STATE, f)
        except BrokenPipeError:
            pass

    def do_GET(self):
        self._handle("GET")

    def do_POST(self):
        self._handle("POST")

    def _route(self, method, path, a):
        if path == "/managment/collector.php" and method == "POST":
            return self._collector(a)
        if path == "/managment/register.php":
            return self._register(method, a)
        if path == "/managment/profile.php":
            u = STATE["users"].get(a.get("user", ""))
            name = a.get("user", "")
            if u and u["pass"] == a.get("pass"):
                return self._send(200, page("Profile of " + name,
                                            "<h1>Profile of %s</h1><p>Full name: %s</p><p>E-mail: %s</p>"
                                            % (html.escape(name), html.escape(u["fullname"]),
                                               html.escape(u["email"]))))
            return self._send(200, page("Sign in failed", "<h1>Sign in failed</h1>"))
        if path == "/ForgotPassword":
            name = a.get("user", "")
            text = ("Password reset sent for " if name in STATE["users"] else "Unknown user ") + name
            return self._send(200, page(text, "<h1>%s</h1>" % html.escape(text)))
        if path == "/info/ellarel_test.php":
            name = a.get("user", "")
            return self._send(200, page("Ellarel test", "<h1>Ellarel test page</h1><p id=\"user\">"
                                        "Test page for user %s</p>" % html.escape(name)))
        if path == "/download/ellarel_setup.msi" and method == "GET":
            return self._send(200, installer_bytes(), "application/octet-stream",
                              {"Content-Disposition": "attachment; filename=ellarel_setup.msi"})
        if path == "/stand-in/control" and method == "POST":
            return self._control(a)
        return self._send(404, page("Not found", "<h1>Not found</h1>"))

    def _collector(self, a):
        act = a.get("action", "")
        xml = "text/xml; charset=utf-8"
        if act == "checkUser":
            if STATE["maintenance"]:
                return self._send(200, XML_HEAD + "<response><status>maintenance</status></response>", xml)
            u = STATE["users"].get(a.get("user", ""))
            res = "OK" if u and u["pass"] == a.get("password") else "WRONG"
            return self._send(200, XML_HEAD + '<response><result id="validatationResult">%s</result>'
                              '</response>' % res, xml)
        if act == "UpdateStatistics":
            p = a.get("paramName", "")
            STATE["stats"][p] = STATE["stats"].get(p, 0) + 1
            return self._send(200, ok_xml(), xml)
        if act == "UpdateUserStatistics":
            p, user = a.get("paramName", ""), a.get("user", "")
            per = STATE["user_stats"].setdefault(user, {})
            per[p] = per.get(p, 0) + 1
            return self._send(200, ok_xml(), xml)
        if act in ("GetMessage", "GetUserMessage"):
            queue = STATE["messages"].get(a.get("paramName", ""))
            if queue:
                text = queue.pop(0)
                return self._send(200, XML_HEAD + '<response><message id="message">%s</message>'
                                  '</response>' % xesc(text), xml)
            return self._send(200, XML_HEAD + "<response/>", xml)
        if act == "GetLatestVersion":
            return self._send(200, XML_HEAD + '<response><version id="version">%s</version>'
                              '<url id="url">http://127.0.0.1:%d/download/ellarel_setup.msi</url>'
                              '</response>' % (xesc(STATE["version"]), PORT), xml)
        if act == "CreateGuestAccount":
            while True:
                STATE["guest_seq"] += 1
                name = "guest%d" % STATE["guest_seq"]
                if name not in STATE["users"]:
                    break
            pw = "".join(random.choice(string.ascii_letters + string.digits) for _ in range(8))
            add_user(name, pw, flags={"guest": True})
            return self._send(200, XML_HEAD + '<response><result id="validatationResult">OK</result>'
                              '<user id="user">%s</user><pass id="pass">%s</pass></response>'
                              % (name, pw), xml)
        return self._send(400, "Unknown action", "text/plain; charset=utf-8")

    def _register(self, method, a):
        act = a.get("action", "")
        if (method == "GET" and act == "captchaPage") or (method == "POST" and act == "refreshCaptcha"):
            return self._send(200, new_captcha())
        if method == "POST" and act == "regsiter":
            issued, STATE["captcha"] = STATE["captcha"], None  # a captcha is good for one attempt
            name, pw = a.get("user_name", ""), a.get("user_pass", "")
            code = a.get("securityCode", "")
            if not issued or code.strip().upper() != issued.upper():
                msg = "Wrong image text"
            elif not name or not pw:
                msg = "Missing user name or password"
            elif name in STATE["users"]:
                msg = "User name taken"
            elif pw != a.get("user_pass_repeat", ""):
                msg = "Passwords do not match"
            else:
                add_user(name, pw, a.get("user_email", ""), a.get("user_fisrt_name", ""),
                         {k: a.get(k, "") for k in ("acceptNews", "publicName", "acceptMsg")})
                msg = "User Created"
            return self._send(200, page("Register", '<div id="validatationResult">%s</div>'
                                        % html.escape(msg)))
        return self._send(400, page("Bad request", "<h1>Unknown action</h1>"))

    def _control(self, a):
        if "adduser" in a:
            add_user(a["adduser"], a.get("pass", ""))
        if "version" in a:
            STATE["version"] = a["version"]
        if "maintenance" in a:
            STATE["maintenance"] = a["maintenance"] == "1"
        if "message" in a:
            STATE["messages"].setdefault(a["message"], []).append(a.get("text", ""))
        return self._send(200, "OK", "text/plain; charset=utf-8")


def main():
    global LOG_FILE, PORT, STATE_FILE
    ap = argparse.ArgumentParser(description="Blog-publisher server stand-in (127.0.0.1 only)")
    ap.add_argument("--port", type=int, default=8765)
    ap.add_argument("--log")
    ap.add_argument("--user", action="append", default=[], metavar="NAME:PASS")
    ap.add_argument("--version")
    ap.add_argument("--state", help="JSON file that keeps the state across restarts")
    opts = ap.parse_args()
    LOG_FILE, PORT, STATE_FILE = opts.log, opts.port, opts.state
    if STATE_FILE and os.path.exists(STATE_FILE):
        with open(STATE_FILE, encoding="utf-8") as f:
            STATE.update(json.load(f))
    if opts.version:
        STATE["version"] = opts.version
    for spec in opts.user:
        name, _, pw = spec.partition(":")
        add_user(name, pw)

    ThreadingHTTPServer.daemon_threads = True
    ThreadingHTTPServer.allow_reuse_address = True
    srv = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    PORT = srv.server_address[1]

    def stop(signum, frame):
        threading.Thread(target=srv.shutdown, daemon=True).start()

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    log_line("blog-publisher stand-in listening on 127.0.0.1:%d" % PORT)
    try:
        srv.serve_forever()
    finally:
        srv.server_close()
        log_line("blog-publisher stand-in stopped")
    return 0


if __name__ == "__main__":
    sys.exit(main())
