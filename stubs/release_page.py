#!/usr/bin/env python3
# Stand-in for the project's release page (http://project.example/releases), which these
# machines can't reach. Serves, on 127.0.0.1, a page whose ReleaseLinkStable0 link names the
# given version; the program reaches it through http_proxy=http://127.0.0.1:PORT.
# Usage: release_page.py PORT VERSION
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class ReleasePage(BaseHTTPRequestHandler):
    def do_GET(self):
        body = ('<a id="ReleaseLinkStable0">%s</a>' % sys.argv[2]).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/html')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

HTTPServer(('127.0.0.1', int(sys.argv[1])), ReleasePage).serve_forever()
