#!/usr/bin/env python3
"""Stand-in for the download host's web server: serves the course packages that
SubjectFileDownloader fetches from ServiceBuilder.GetWebURL("download/<name>.<suffix>").

GET/HEAD /download/<PackageName>.<any suffix>: the zip built by sample.package(), always with
Content-Length and Accept-Ranges; a "Range: bytes=a-b" request gets 206 and that slice.
Usage: server.py <port>  (binds 127.0.0.1 only)
"""
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import sample  # noqa: E402

PACKAGES = {r['PackageName']: sample.package(r['CourseId']) for r in sample.TABLES['course_package']}


class Handler(BaseHTTPRequestHandler):
    def do_HEAD(self):
        self.do_GET(body=False)

    def do_GET(self, body=True):
        m = re.fullmatch(r'/download/([^/.]+)\.[^/]+', self.path.split('?')[0])
        data = PACKAGES.get(m.group(1)) if m else None
        if data is None:
            self.send_error(404)
            return
        start, end, status = 0, len(data) - 1, 200
        r = re.fullmatch(r'bytes=(\d*)-(\d*)', self.headers.get('Range', ''))
        if r and (r.group(1) or r.group(2)):
            if r.group(1):
                start = int(r.group(1))
                end = min(int(r.group(2)), end) if r.group(2) else end
            else:
                start = max(len(data) - int(r.group(2)), 0)
            if start > end:
                self.send_response(416)
                self.send_header('Content-Range', 'bytes */%d' % len(data))
                self.send_header('Content-Length', '0')
                self.end_headers()
                return
            status = 206
        self.send_response(status)
        self.send_header('Content-Type', 'application/zip')
        self.send_header('Accept-Ranges', 'bytes')
        self.send_header('Content-Length', str(end - start + 1))
        if status == 206:
            self.send_header('Content-Range', 'bytes %d-%d/%d' % (start, end, len(data)))
        self.end_headers()
        if body:
            try:
                self.wfile.write(data[start:end + 1])
            except (BrokenPipeError, ConnectionResetError):
                pass

    def log_message(self, fmt, *args):
        sys.stderr.write('%s %s\n' % (self.log_date_time_string(), fmt % args))


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
