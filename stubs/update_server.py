#!/usr/bin/env python3
"""Stand-in for the program's update web server: an HTTP server on 127.0.0.1 that serves the file
FOLDER/<host>/<path> for a request of http://<host>/<path>. The program reaches it as its proxy
(http_proxy), so the URL in the code stays as it is.
Usage: update_server.py FOLDER; prints the port it listens on, a free one."""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        name = os.path.join(FOLDER, host, url.path.lstrip('/'))
        if not os.path.isfile(name):
            self.send_error(404)
            return
        with open(name, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


FOLDER = sys.argv[1]
server = HTTPServer(('127.0.0.1', 0), Handler)
print(server.server_port, flush=True)
server.serve_forever()
