#!/usr/bin/python3
"""Stand-in for the mail server: not part of the program.

An SMTP server on 127.0.0.1 port 587 with STARTTLS, built on Debian's python3-aiosmtpd. At start
it makes a self-signed certificate for localhost and adds it to Mono's trust store
(cert-sync --user), so that the program's SmtpClient accepts it. Any login is accepted, and a
line is printed with its user name. Each message is saved as a .eml file in the folder given, and
a line is printed for it.

    /usr/bin/python3 stubs/smtp.py FOLDER
"""
import os
import ssl
import subprocess
import sys
import tempfile
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class SaveToFolder:
    def __init__(self, folder):
        self.folder = folder
        self.count = 0

    def login(self, server, session, envelope, mechanism, auth_data):
        print("login %s" % auth_data.login.decode(), flush=True)
        return AuthResult(success=True)

    async def handle_DATA(self, server, session, envelope):
        self.count += 1
        path = os.path.join(self.folder, "%s-%d.eml" % (time.strftime("%Y%m%dT%H%M%S"), self.count))
        with open(path, "wb") as f:
            f.write(envelope.original_content or envelope.content)
        print("saved %s from %s to %s" % (path, envelope.mail_from, ", ".join(envelope.rcpt_tos)), flush=True)
        return "250 Message accepted for delivery"


def make_certificate(folder):
    cert, key = os.path.join(folder, "localhost.pem"), os.path.join(folder, "localhost.key")
    # Each certificate gets a subject of its own: Mono's store finds a trusted certificate by its
    # subject, and an earlier one under the same subject would fail the check.
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2",
                    "-subj", "/CN=localhost/OU=mail stand-in %d" % time.time_ns(),
                    "-addext", "subjectAltName=DNS:localhost",
                    "-keyout", key, "-out", cert], check=True, capture_output=True)
    subprocess.run(["cert-sync", "--quiet", "--user", cert], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    # Mono's TLS client offers what OpenSSL 3 refuses at its default security level.
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    context.load_cert_chain(cert, key)
    return context


def main():
    if len(sys.argv) != 2:
        sys.exit("usage: smtp.py FOLDER")
    folder = sys.argv[1]
    os.makedirs(folder, exist_ok=True)
    context = make_certificate(tempfile.mkdtemp())
    handler = SaveToFolder(folder)
    controller = Controller(handler, hostname="127.0.0.1", port=587,
                            tls_context=context, require_starttls=True,
                            authenticator=handler.login)
    controller.start()
    print("mail stand-in on 127.0.0.1:587, saving to %s" % folder, flush=True)
    try:
        threading.Event().wait()
    except KeyboardInterrupt:
        pass
    finally:
        controller.stop()


if __name__ == "__main__":
    main()
