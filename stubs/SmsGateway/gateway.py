#!/usr/bin/env python3
# Stand-in for the SMS/MMS HTTP gateway that WelbeLor's WebService posts to (the real gateway
# can't be had here). It checks the user and password (form fields, or HTTP Basic), records each
# message as one JSON line in --log, and answers "OK" with one message id a recipient, or
# "ERR code text" for a refused packet.
#   python3 gateway.py --port 8093 --user name:password [--user ...] --log messages.jsonl
import argparse, base64, itertools, json, threading, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

args = None
ids = itertools.count(int(time.time()) % 100000 * 1000)
lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def answer(self, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True)
        field = lambda name: form.get(name, [""])[0]
        user, password = field("username"), field("password")
        auth = self.headers.get("Authorization", "")
        if auth.startswith("Basic "):
            user, _, password = base64.b64decode(auth[6:]).decode("utf-8").partition(":")
        if args.users.get(user) != password or not user:
            return self.answer("ERR 401 wrong user name or password")
        recipients = [r for r in field("recipients").split(",") if r.strip()]
        if not recipients:
            return self.answer("ERR 400 no recipients")
        if field("type") not in ("Sms", "UnicodeSms", "Mms"):
            return self.answer("ERR 400 unknown message type")
        with lock:
            sent = [str(next(ids)) for _ in recipients]
            with open(args.log, "a", encoding="utf-8") as log:
                for recipient, message_id in zip(recipients, sent):
                    log.write(json.dumps({"id": message_id, "user": user, "recipient": recipient,
                                          "type": field("type"), "originator": field("originator"),
                                          "message": field("message"), "subject": field("subject"),
                                          "senddate": field("senddate"), "validity": field("validity"),
                                          "customs": form.get("custom", [])}, ensure_ascii=False) + "\n")
        self.answer("OK\n" + "\n".join(sent))

    def log_message(self, *a):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8093)
    parser.add_argument("--user", action="append", default=[])
    parser.add_argument("--log", default="messages.jsonl")
    args = parser.parse_args()
    args.users = dict(u.split(":", 1) for u in args.user)
    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()
