#!/usr/bin/env python3
"""Stand-in for the game's server, on 127.0.0.1: reached as an HTTP proxy, so the scripts keep their URLs.

Serves the two settings documents from the plain files beside it (or from --dir), takes the score
reports and answers the share-text requests from the posted values. GET /received gives back every
POST it took, one "path?body" a line.
Usage: server.py [--port 8765] [--dir folder]
"""
import argparse, os, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

SETTINGS = {"/school/inieunda.php": "inieunda.xml", "/school/inixml_a.php": "inixml_a.xml"}
received = []
lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind="text/plain; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urlsplit(self.path).path
        if path in SETTINGS:
            with open(os.path.join(self.server.folder, SETTINGS[path]), encoding="utf-8") as f:
                return self.answer(200, f.read(), "text/xml; charset=utf-8")
        if path == "/received":
            with lock:
                return self.answer(200, "".join(line + "\n" for line in received))
        self.answer(404, "not found")

    def do_POST(self):
        path = urlsplit(self.path).path
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        with lock:
            received.append(path + "?" + body)
        fields = {k: v[0] for k, v in parse_qs(body).items()}
        if path == "/school/clear_update.php":
            return self.answer(200, "ok")
        if path == "/school/twitter/str.php":
            return self.answer(200, "I escaped %s rooms of the school! #escape" % fields.get("point", "0"))
        if path == "/obake/twitter/str.php":
            return self.answer(200, "I escaped %s rooms! #escape" % fields.get("com", "0"))
        self.answer(404, "not found")

    def log_message(self, fmt, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--dir", default=os.path.dirname(os.path.abspath(__file__)))
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.folder = args.dir
    print("game server stand-in on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()
