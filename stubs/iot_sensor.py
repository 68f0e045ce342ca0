#!/usr/bin/env python3
"""Stand-in for the networked IoT sensor, a device that is not rebuilt here.

It answers each GET with the command (the path without its '/') on the first
line and each query parameter as a name=value line, lines ending in CRLF.
Usage: python3 stubs/iot_sensor.py PORT   (listens on 127.0.0.1)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl, urlsplit


class Sensor(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        lines = [url.path.lstrip("/")] + [f"{name}={value}" for name, value in parse_qsl(url.query)]
        body = "".join(line + "\r\n" for line in lines).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Sensor).serve_forever()
