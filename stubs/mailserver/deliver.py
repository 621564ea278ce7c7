# Stand-in mail transfer for the e-mail tests and tries: an aiosmtpd SMTP server on 127.0.0.1 that
# delivers every message it accepts into one maildir (served over POP3 by dovecot, see start.sh).
# Login (AUTH PLAIN/LOGIN, no TLS) is offered for USER/PASSWORD and not required.
# Usage: python3 deliver.py MAILDIR PORT USER PASSWORD
import mailbox, sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


class Deliver:
    def __init__(self, path):
        self.box = mailbox.Maildir(path, create=True)

    async def handle_DATA(self, server, session, envelope):
        self.box.add(envelope.original_content.replace(b'\r\n', b'\n'))
        return '250 OK'


def login(server, session, envelope, mechanism, data):
    ok = (data.login, data.password) == (sys.argv[3].encode(), sys.argv[4].encode())
    return AuthResult(success=ok, handled=False)


Controller(Deliver(sys.argv[1]), hostname='127.0.0.1', port=int(sys.argv[2]),
           authenticator=login, auth_require_tls=False).start()
threading.Event().wait()
