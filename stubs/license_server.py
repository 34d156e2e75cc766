#!/usr/bin/env python3
"""Stand-in for the maker's licence web server, on 127.0.0.1:8780 (src/App.config points there).

Its licence check always refuses: every temporary licence it issued has expired (Prohibited),
and it knows no other licence (Invalid). It also serves the dialog's banner and a store page."""
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

BANNER = os.path.join(os.path.dirname(os.path.abspath(__file__)), "banner.png")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        if url.path == "/license/check":
            user = parse_qs(url.query).get("user", [""])[0]
            temporary = user.startswith("temp_zalvovia_license") and user.endswith("@license.example")
            self.reply("text/plain", b"Prohibited" if temporary else b"Invalid")
        elif url.path == "/banner.png":
            with open(BANNER, "rb") as f:
                self.reply("image/png", f.read())
        elif url.path == "/store":
            self.reply("text/html; charset=utf-8", "<p>ここではライセンスを購入できません。</p>".encode())
        else:
            self.send_error(404)

    def reply(self, content_type, body):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", 8780), Handler).serve_forever()
