# Stand-in for the mail server the e-mail senders name (smtp.gmail.com:587), which this machine
# can't reach: on 127.0.0.1:587 it offers STARTTLS, accepts any login and writes each message it
# takes to a Maildir. Usage: smtp.py CERT_PREFIX MAILDIR (CERT_PREFIX.pem and CERT_PREFIX.key).
import ssl
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

cert, maildir = sys.argv[1], sys.argv[2]
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT@SECLEVEL=0")
context.load_cert_chain(cert + ".pem", cert + ".key")
Controller(Mailbox(maildir), hostname="127.0.0.1", port=587, tls_context=context, require_starttls=True,
           authenticator=lambda server, session, envelope, mechanism, data: AuthResult(success=True)).start()
threading.Event().wait()
