#!/usr/bin/env python3
"""Stand-in for the licence server: an HTTP service on 127.0.0.1 that answers the web service's
SOAP calls. Verify always refuses the licence; Version answers the release date in the setting
LICENSE_STUB_VERSION (default 0001-05-07, the date the program's version 1.5.7 stands for, so no
update is offered). Any page (HEAD or GET) answers 200, so the connection checks succeed."""
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

VERSION = os.environ.get("LICENSE_STUB_VERSION", "0001-05-07")


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, content_type):
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def do_HEAD(self):
        self.answer("", "text/html")

    def do_GET(self):
        self.answer("<html><body>Licence server stand-in</body></html>", "text/html")

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        action = self.headers.get("SOAPAction", "").strip('"').rsplit("/", 1)[-1]
        result = "false" if action == "Verify" else VERSION
        self.answer('<?xml version="1.0" encoding="utf-8"?>'
                    '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                    f'<{action}Response xmlns="http://tempuri.org/"><{action}Result>{result}</{action}Result>'
                    f'</{action}Response></soap:Body></soap:Envelope>', "text/xml; charset=utf-8")


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8642), Handler).serve_forever()
