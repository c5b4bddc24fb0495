#!/usr/bin/python3
"""Stand-in SMTP server for DiskSpaceControl's mail (a test and try-out stub, not a mail server).

The protocol is aiosmtpd's (Debian's python3-aiosmtpd). It listens on 127.0.0.1, offers
STARTTLS and, only after it, AUTH LOGIN and PLAIN, accepts only the user and password given
here, also takes mail without a login, and writes each letter it accepts into one file in the
mail folder (sender, recipients, the user who logged in, subject and decoded body) plus a line
on stdout. Its certificate, for localhost, is made by openssl at the first start and kept in
tls/cert.pem inside the mail folder; Mono trusts it after `cert-sync --user DIR/tls/cert.pem`.

    /usr/bin/python3 stubs/smtp/smtp_stub.py [--port 2525] [--user dsc] [--password dsc] [--dir mail]
"""
import argparse
import email
import email.policy
import os
import ssl
import subprocess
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
    tls = os.path.join(args.dir, 'tls')
    os.makedirs(tls, exist_ok=True)
    cert, key = os.path.join(tls, 'cert.pem'), os.path.join(tls, 'key.pem')
    if not os.path.exists(cert):
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '3650',
                        '-subj', '/CN=localhost', '-addext', 'subjectAltName=DNS:localhost',
                        '-keyout', key, '-out', cert], check=True, capture_output=True)
    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.load_cert_chain(cert, key)
    # Mono 6.8's TLS handshake fails at OpenSSL's default security level.
    context.set_ciphers('DEFAULT:@SECLEVEL=0')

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
                            authenticator=authenticator, tls_context=context)
    controller.start()
    print('SMTP stub on 127.0.0.1:%d, mail in %s' % (args.port, args.dir), flush=True)
    threading.Event().wait()


if __name__ == '__main__':
    main()
