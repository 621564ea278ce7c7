#!/usr/bin/env bash
# Starts the SMS gateway stand-in (server.py) on 127.0.0.1 for the tests and tries; it keeps every
# accepted message in the outbox file. Idempotent: a server already listening on the port is left
# as it is. Prints the port, the address to send to and the outbox.
# Usage: stubs/smsgateway/start.sh [PORT] [OUTBOX]   (default 8089, /tmp/xpvm-sms/outbox.jsonl)
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-8089}; outbox=${2:-/tmp/xpvm-sms/outbox.jsonl}
up() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

if ! up; then
    mkdir -p "$(dirname "$outbox")"
    setsid python3 "$here/server.py" "$port" "$outbox" > "$(dirname "$outbox")/gateway.log" 2>&1 < /dev/null &
fi
for i in $(seq 50); do up && break; sleep 0.2; done
up || { echo "SMS gateway did not start (see $(dirname "$outbox")/gateway.log)" >&2; exit 1; }
echo "SMS_PORT=$port SmsGatewayUrl=http://127.0.0.1:$port/send OUTBOX=$outbox"
