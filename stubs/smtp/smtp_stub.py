#!/usr/bin/python3
"""Stand-in SMTP server for DiskSpaceControl's mail (a test and try-out stub, not a mail server).

The protocol is aiosmtpd's (Debian's python3-aiosmtpd). It listens on 127.0.0.1, offers
AUTH LOGIN and PLAIN without TLS, accepts only the user and password given here, also takes
mail without a login, and writes each letter it accepts into one file in the mail folder
(sender, recipients, the user who logged in, subject and decoded body) plus a line on stdout.

    /usr/bin/python3 stubs/smtp/smtp_stub.py [--port 2525] [--user dsc] [--password dsc] [--dir mail]
"""
import argparse
import email
import email.policy
import os
import threading
import time

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=2525)
    parser.add_argument('--user', default='dsc')
    parser.add_argument('--password', default='dsc')
    parser.add_argument('--dir', default='mail')
    args = parser.parse_args()
    os.makedirs(args.dir, exist_ok=True)

    def authenticator(server, session, envelope, mechanism, auth_data):
        login = auth_data.login.decode()
        ok = login == args.user and auth_data.password.decode() == args.password
        return AuthResult(success=ok, handled=False, auth_data=login if ok else None)

    class Handler:
        async def handle_DATA(self, server, session, envelope):
            letter = email.message_from_bytes(envelope.content, policy=email.policy.default)
            user = session.auth_data if session.authenticated else ''
            body = letter.get_body(preferencelist=('plain',)).get_content()
            text = 'From: %s\nTo: %s\nUser: %s\nSubject: %s\n\n%s\n' % (
                envelope.mail_from, ', '.join(envelope.rcpt_tos), user, letter['subject'], body)
            name = os.path.join(args.dir, '%d.txt' % time.time_ns())
            with open(name, 'w', encoding='utf-8') as f:
                f.write(text)
            print('letter %s: %s -> %s, user %r, %s' % (name, envelope.mail_from,
                  ', '.join(envelope.rcpt_tos), user, letter['subject']), flush=True)
            return '250 OK'

    controller = Controller(Handler(), hostname='127.0.0.1', port=args.port,
                            authenticator=authenticator, auth_require_tls=False)
    controller.start()
    print('SMTP stub on 127.0.0.1:%d, mail in %s' % (args.port, args.dir), flush=True)
    threading.Event().wait()


if __name__ == '__main__':
    main()
