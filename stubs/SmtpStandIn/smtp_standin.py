#!/usr/bin/env python3
"""SMTP receiver standing in for the mail server that the comments-by-e-mail job sends through.

Listens on 127.0.0.1:PORT and saves each mail it receives as a UTF-8 text file in DIR
(From, To and Subject lines, a blank line, then the decoded body). Standard library only.

    python3 smtp_standin.py --port 25 --dir /tmp/mail      (or SMTPSTANDIN_PORT / SMTPSTANDIN_DIR)
"""
import argparse, email, email.policy, itertools, os, socketserver

counter = itertools.count(1)


class Handler(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())

    def handle(self):
        self.reply("220 smtp stand-in ready")
        rcpt = []
        while True:
            line = self.rfile.readline()
            if not line:
                return
            verb = line.decode("latin-1").strip().split(" ")[0].upper()
            if verb == "EHLO":
                self.reply("250-smtp stand-in")
                self.reply("250 8BITMIME")
            elif verb in ("HELO", "MAIL", "NOOP"):
                self.reply("250 OK")
            elif verb == "RSET":
                rcpt = []
                self.reply("250 OK")
            elif verb == "RCPT":
                rcpt.append(line.decode("latin-1").strip())
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 end with <CRLF>.<CRLF>")
                data = bytearray()
                while True:
                    l = self.rfile.readline()
                    if not l or l in (b".\r\n", b".\n"):
                        break
                    data += l[1:] if l.startswith(b"..") else l
                self.save(bytes(data))
                rcpt = []
                self.reply("250 OK queued")
            elif verb == "QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("502 command not implemented")

    def save(self, data):
        msg = email.message_from_bytes(data, policy=email.policy.default)
        part = msg.get_body(("plain", "html")) if msg.is_multipart() else msg
        text = "From: %s\nTo: %s\nSubject: %s\n\n%s" % (msg["From"], msg["To"], msg["Subject"], part.get_content())
        path = os.path.join(self.server.maildir, "mail-%d-%d.txt" % (os.getpid(), next(counter)))
        with open(path, "w", encoding="utf-8") as f:
            f.write(text)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    p = argparse.ArgumentParser()
    p.add_argument("--port", type=int, default=int(os.environ.get("SMTPSTANDIN_PORT", "25")))
    p.add_argument("--dir", default=os.environ.get("SMTPSTANDIN_DIR", "mail"))
    a = p.parse_args()
    os.makedirs(a.dir, exist_ok=True)
    server = Server(("127.0.0.1", a.port), Handler)
    server.maildir = a.dir
    server.serve_forever()
