#!/usr/bin/env python3
"""Stand-in for the SMS gateway service the program sends through (CALHelperClass.skebbyGatewaySendSMS).

POST /send, form fields: username, password, recipients (numbers, comma-separated), text, sender, type
("" or "classic": normal, "zero": costs no credit), user_reference, encoding ("" or "gsm": 160
characters a part, "ucs2": 70). It checks that the credentials are present, that there is at least
one recipient and each is a phone number, and that there is a text; an accepted message is appended
to the outbox file as one JSON line (the password is not kept). It answers name=value pairs:
status=success&code=0&message=...&creditCost=N&totalSent=N, or status=failed&code=N&message=...
Usage: server.py [PORT] [OUTBOX]   (default 8089, /tmp/xpvm-sms/outbox.jsonl)
"""
import datetime, json, os, re, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlencode

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
OUTBOX = sys.argv[2] if len(sys.argv) > 2 else '/tmp/xpvm-sms/outbox.jsonl'
PHONE = re.compile(r'^\+?[0-9]{6,16}$')
PART = {'': 160, 'gsm': 160, 'ucs2': 70}


def send(form):
    one = lambda k: form.get(k, [''])[0]
    recipients = [r.strip() for r in one('recipients').split(',') if r.strip()]
    text, kind, encoding = one('text'), one('type'), one('encoding')
    if not one('username') or not one('password'):
        return {'status': 'failed', 'code': 10, 'message': 'username and password are required'}
    if not recipients or not all(PHONE.match(r) for r in recipients):
        return {'status': 'failed', 'code': 11, 'message': 'recipients must be phone numbers'}
    if not text.strip():
        return {'status': 'failed', 'code': 12, 'message': 'text is required'}
    if kind not in ('', 'classic', 'zero') or encoding not in PART:
        return {'status': 'failed', 'code': 13, 'message': 'unknown type or encoding'}
    sent = len(recipients) * -(-len(text) // PART[encoding])
    cost = 0 if kind == 'zero' else sent
    os.makedirs(os.path.dirname(os.path.abspath(OUTBOX)), exist_ok=True)
    with open(OUTBOX, 'a+', encoding='utf-8') as f:
        f.seek(0)
        number = sum(1 for _ in f) + 1
        f.write(json.dumps({'id': number, 'time': datetime.datetime.now().isoformat(timespec='seconds'),
                            'username': one('username'), 'sender': one('sender'), 'recipients': recipients,
                            'text': text, 'type': kind or 'classic', 'encoding': encoding or 'gsm',
                            'user_reference': one('user_reference'), 'creditCost': cost}, ensure_ascii=False) + '\n')
    return {'status': 'success', 'code': 0, 'message': 'accepted as message %d' % number,
            'creditCost': cost, 'totalSent': sent}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path.split('?')[0] != '/send':
            return self.send_error(404)
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode('utf-8')
        answer = urlencode(send(parse_qs(body, keep_blank_values=True))).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/x-www-form-urlencoded; charset=utf-8')
        self.send_header('Content-Length', str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)


if __name__ == '__main__':
    HTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
