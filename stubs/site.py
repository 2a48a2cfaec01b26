"""Stand-in for the classifieds site that the plug-in reads: listing pages and seller profiles,
served on 127.0.0.1 from a JSON data file ({"items": [...], "users": {"ID": {...}}}).

Usage: python3 stubs/site.py PORT [DATA_FILE]   (DATA_FILE defaults to site.json beside this file)
  GET /api/items?q=KEYWORD&page=N -> {"data": [items whose title holds KEYWORD, any case]}
  GET /api/users/ID               -> {"data": profile}, 404 when unknown
"""
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

PAGE_SIZE = 3
DATA = json.load(open(sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(__file__), "site.json")))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        if url.path == "/api/items":
            keyword = query.get("q", [""])[0].lower()
            page = int(query.get("page", ["1"])[0])
            found = [it for it in DATA["items"] if keyword in it["title"].lower()]
            self.reply(200, found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE])
        elif url.path.startswith("/api/users/") and url.path[11:] in DATA["users"]:
            self.reply(200, DATA["users"][url.path[11:]])
        else:
            self.reply(404, None)

    def reply(self, status, data):
        body = json.dumps({"data": data}).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
