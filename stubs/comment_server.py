#!/usr/bin/env python3
"""Stands in for the comment server at http://comments.example/CDDVD/ (writemsg.php,
readmsg.php, delmsg.php) that the player talks to in 共有 mode. It keeps the comments of every
disc key in memory while it runs, listens on 127.0.0.1 only, and answers requests sent to it as
a proxy (the full address in the request line) as well as plain ones.

    python3 stubs/comment_server.py PORT
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import quoteattr

# the comments of each key, as the query of the writemsg.php request that posted them
comments = {}

# the attributes of readmsg.php's <msg>, and the query fields they come from
ATTRIBUTES = (("cnts", "msg"), ("track", "ctr"), ("start", "start"), ("stay", "stay"),
              ("style", "style"), ("color", "color"), ("fsize", "fsize"), ("ypos", "dispy"))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        page = url.path.rsplit("/", 1)[-1]
        msgs = comments.setdefault(query.get("key", ""), [])
        if page == "writemsg.php":
            msgs.append(query)
            self.answer("text/plain", "OK")
        elif page == "delmsg.php":
            msgs[:] = [m for m in msgs
                       if [m.get(f) for f in ("del", "ctr", "start")] !=
                       [query.get(f) for f in ("del", "ctr", "start")]]
            self.answer("text/plain", "OK")
        elif page == "readmsg.php":
            self.answer("text/xml; charset=utf-8",
                        '<?xml version="1.0" encoding="utf-8"?>\n<cddvdmsg>\n' +
                        "".join("<msg %s/>\n" % " ".join("%s=%s" % (a, quoteattr(m.get(f, "")))
                                                          for a, f in ATTRIBUTES)
                                for m in msgs) +
                        "</cddvdmsg>\n")
        else:
            self.send_error(404)

    def answer(self, kind, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1])
    try:
        server = HTTPServer(("127.0.0.1", port), Handler)
    except OSError as e:
        sys.exit("comment server: port %d: %s" % (port, e.strerror))
    print("comment server on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()
