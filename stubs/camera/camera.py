#!/usr/bin/python3
"""Stand-in for one network (IP) camera, for running and testing the viewer on loopback.

Start it with Debian's python3 (needs python3-gi, gir1.2-gst-rtsp-server-1.0 and the
GStreamer plugins: base, good, ugly (x264enc) and gstreamer1.0-x (text/clock overlay)):

    /usr/bin/python3 stubs/camera/camera.py --http-port 8081 --rtsp-port 8554 \
        --user admin --password secret

Port 0 picks a free port. Once both servers listen it prints "READY http=<port> rtsp=<port>".

HTTP on 127.0.0.1:<http-port>, every request needs Basic auth (else 401):
  - GET of a video CGI (the MJpegCGI paths in src/Resources/camTypeList.txt, <STR> = digits)
    answers a multipart/x-mixed-replace stream of JPEG frames (boundary "myboundary"), a moving
    test picture with a frame counter, at fps=/rate=/speed= (default 10) and resolution=WxH
    (default 640x480) from the query.
  - any other GET/POST is a camera command: answers 200 "OK" and prints
    "COMMAND <METHOD> <path?query> <body>" to stdout.
RTSP on 127.0.0.1:<rtsp-port>, any path: an H.264 test stream, same user/password (Basic).
"""
import argparse
import base64
import os
import re
import signal
import sys
import threading
import time
import urllib.parse
from fractions import Fraction
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

import gi
gi.require_version("Gst", "1.0")
gi.require_version("GstApp", "1.0")
gi.require_version("GstRtspServer", "1.0")
from gi.repository import GLib, Gst, GstApp, GstRtspServer  # noqa: E402,F401

BOUNDARY = "myboundary"
RTSP_LAUNCH = ("( videotestsrc is-live=true pattern=ball ! "
               "video/x-raw,width=640,height=480,framerate=10/1 ! clockoverlay ! "
               "x264enc tune=zerolatency speed-preset=ultrafast key-int-max=10 ! "
               "rtph264pay name=pay0 pt=96 )")
DEFAULT_CAM_TYPES = os.path.join(os.path.dirname(os.path.abspath(__file__)),
                                 "..", "..", "src", "Resources", "camTypeList.txt")

stopping = threading.Event()


def video_path_patterns(cam_types_file):
    """Regexes for the path part of every MJpegCGI entry in camTypeList.txt."""
    patterns = []
    with open(cam_types_file, encoding="utf-8-sig") as f:
        for line in f:
            key, sep, value = line.strip().partition("=")
            if not sep or key.strip().lower() != "mjpegcgi":
                continue
            path = value.strip().split("?", 1)[0].lstrip("/")
            rx = re.sub(r"<[A-Z]+>", "[^/]*", re.escape(path).replace("<STR>", r"\d+"))
            patterns.append(re.compile(rx + r"\Z"))
    return patterns


def make_handler(user, password, video_patterns):
    expected = "Basic " + base64.b64encode(f"{user}:{password}".encode()).decode()

    class Handler(BaseHTTPRequestHandler):
        protocol_version = "HTTP/1.1"   # keep-alive, so the 401 -> retry flow can reuse the connection
        server_version = "CameraStandIn/1.0"

        def reply(self, code, text, extra=()):
            body = text.encode()
            self.send_response(code)
            for k, v in extra:
                self.send_header(k, v)
            self.send_header("Content-Type", "text/plain")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def handle_any(self, method):
            length = int(self.headers.get("Content-Length") or 0)
            body = self.rfile.read(length) if length > 0 else b""
            if self.headers.get("Authorization", "").strip() != expected:
                self.reply(401, "Unauthorized", [("WWW-Authenticate", 'Basic realm="camera"')])
                return
            path, _, query = self.path.partition("?")
            if method == "GET" and any(p.match(path.lstrip("/")) for p in video_patterns):
                self.stream(urllib.parse.parse_qs(query))
                return
            text = body.decode("utf-8", "replace").replace("\r", "\\r").replace("\n", "\\n")
            print(f"COMMAND {method} {self.path} {text}".rstrip(), flush=True)
            self.reply(200, "OK")

        def do_GET(self):
            self.handle_any("GET")

        def do_POST(self):
            self.handle_any("POST")

        def stream(self, q):
            def first(*names):
                for n in names:
                    if q.get(n):
                        return q[n][0]
                return None
            try:
                fps = float(first("fps", "rate", "speed") or 10)
            except ValueError:
                fps = 10.0
            fps = Fraction(min(max(fps, 0.1), 60)).limit_denominator(100)
            width, height = 640, 480
            m = re.fullmatch(r"(\d+)x(\d+)", first("resolution") or "")
            if m:
                width = min(max(int(m.group(1)), 16), 3840)
                height = min(max(int(m.group(2)), 16), 2160)

            pipeline = Gst.parse_launch(
                "videotestsrc is-live=true pattern=ball ! "
                f"video/x-raw,width={width},height={height},"
                f"framerate={fps.numerator}/{fps.denominator} ! "
                'textoverlay name=text font-desc="Sans 20" valignment=top halignment=left ! '
                "jpegenc quality=85 ! appsink name=sink max-buffers=2 drop=true sync=false")
            text = pipeline.get_by_name("text")
            count = [0]

            def on_frame(pad, info):
                count[0] += 1
                text.set_property("text", f"camera stand-in  frame {count[0]}")
                return Gst.PadProbeReturn.OK
            text.get_static_pad("video_sink").add_probe(Gst.PadProbeType.BUFFER, on_frame)
            sink = pipeline.get_by_name("sink")
            pipeline.set_state(Gst.State.PLAYING)
            try:
                self.send_response(200)
                self.send_header("Content-Type", f"multipart/x-mixed-replace; boundary={BOUNDARY}")
                self.send_header("Cache-Control", "no-cache")
                self.send_header("Connection", "close")
                self.end_headers()
                self.close_connection = True
                while not stopping.is_set():
                    sample = sink.try_pull_sample(Gst.SECOND)
                    if sample is None:
                        if sink.is_eos():
                            break
                        continue
                    buf = sample.get_buffer()
                    jpeg = buf.extract_dup(0, buf.get_size())
                    self.wfile.write(
                        f"--{BOUNDARY}\r\nContent-Type: image/jpeg\r\n"
                        f"Content-Length: {len(jpeg)}\r\n\r\n".encode() + jpeg + b"\r\n")
                    self.wfile.flush()
            except (BrokenPipeError, ConnectionResetError, TimeoutError):
                pass
            finally:
                pipeline.set_state(Gst.State.NULL)

    return Handler


class AnyPathMounts(GstRtspServer.RTSPMountPoints):
    """Maps every RTSP URL to the one mount "/cam" (keeping a trailing "/stream=N" control part)."""

    def do_make_path(self, url):
        full = url.abspath + ("?" + url.query if url.query else "")
        m = re.search(r"/(stream=\d+)/?$", full)
        return "/cam/" + m.group(1) if m else "/cam"


def start_rtsp(port, user, password):
    server = GstRtspServer.RTSPServer()
    server.set_address("127.0.0.1")
    server.set_service(str(port))
    mounts = AnyPathMounts()
    server.set_mount_points(mounts)

    factory = GstRtspServer.RTSPMediaFactory()
    factory.set_launch(RTSP_LAUNCH)
    factory.set_shared(True)
    permissions = GstRtspServer.RTSPPermissions()
    permissions.add_permission_for_role("user", "media.factory.access", True)
    permissions.add_permission_for_role("user", "media.factory.construct", True)
    factory.set_permissions(permissions)
    mounts.add_factory("/cam", factory)

    auth = GstRtspServer.RTSPAuth()
    token = GstRtspServer.RTSPToken()
    token.set_string("media.factory.role", "user")
    auth.add_basic(GstRtspServer.RTSPAuth.make_basic(user, password), token)
    server.set_auth(auth)

    if server.attach(None) == 0:
        raise SystemExit(f"camera: cannot listen on RTSP port {port}")
    return server


def main():
    ap = argparse.ArgumentParser(description="Stand-in for one network camera on 127.0.0.1.")
    ap.add_argument("--http-port", type=int, default=8081)
    ap.add_argument("--rtsp-port", type=int, default=8554)
    ap.add_argument("--user", default="admin")
    ap.add_argument("--password", default="secret")
    ap.add_argument("--cam-types", default=DEFAULT_CAM_TYPES,
                    help="camTypeList.txt whose MJpegCGI paths are the video CGIs")
    args = ap.parse_args()

    Gst.init(None)
    httpd = ThreadingHTTPServer(("127.0.0.1", args.http_port),
                                make_handler(args.user, args.password, video_path_patterns(args.cam_types)))
    httpd.daemon_threads = True
    rtsp = start_rtsp(args.rtsp_port, args.user, args.password)
    threading.Thread(target=httpd.serve_forever, daemon=True).start()

    loop = GLib.MainLoop()
    for sig in (signal.SIGTERM, signal.SIGINT):
        GLib.unix_signal_add(GLib.PRIORITY_DEFAULT, sig, loop.quit)
    print(f"READY http={httpd.server_address[1]} rtsp={rtsp.get_bound_port()}", flush=True)
    loop.run()

    stopping.set()
    httpd.shutdown()
    httpd.server_close()
    time.sleep(0.3)   # let running streams see `stopping` and drop their pipelines
    return 0


if __name__ == "__main__":
    sys.exit(main())
