#!/usr/bin/env bash
# Starts the mail servers the e-mail tests and tries use, on 127.0.0.1 (stand-ins for the real mail
# provider): dovecot (POP3, plain-text login) serving a maildir, and aiosmtpd (SMTP, deliver.py,
# optional login with the same user) delivering every message into that maildir. Installs them
# first when missing (Debian, as root).
# Idempotent: a server already listening on its port is left as it is.
# Usage: stubs/mailserver/start.sh [FOLDER]   (default /tmp/xpvm-mail; the maildir is FOLDER/Maildir)
# Settings (environment): POP3_PORT (2110), SMTP_PORT (2525), MAIL_USER (test), MAIL_PASS (test).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
dir=${1:-/tmp/xpvm-mail}
pop3=${POP3_PORT:-2110}; smtp=${SMTP_PORT:-2525}; user=${MAIL_USER:-test}; pass=${MAIL_PASS:-test}
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! dpkg -s dovecot-pop3d python3-aiosmtpd >/dev/null 2>&1; then
    apt-get update >/dev/null
    DEBIAN_FRONTEND=noninteractive apt-get install -y dovecot-pop3d python3-aiosmtpd >/dev/null
fi

mkdir -p "$dir/Maildir/cur" "$dir/Maildir/new" "$dir/Maildir/tmp" "$dir/dovecot"
chown -R nobody:nogroup "$dir/Maildir"
if ! up "$pop3"; then
    echo "$user:{PLAIN}$pass:$(id -u nobody):$(id -g nobody)::$dir::" > "$dir/dovecot/passwd"
    cat > "$dir/dovecot/dovecot.conf" <<CONF
protocols = pop3
listen = 127.0.0.1
base_dir = $dir/dovecot/run
state_dir = $dir/dovecot/state
log_path = $dir/dovecot/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_failure_delay = 0
auth_mechanisms = plain login
mail_location = maildir:$dir/Maildir
passdb {
  driver = passwd-file
  args = $dir/dovecot/passwd
}
userdb {
  driver = passwd-file
  args = $dir/dovecot/passwd
}
service anvil {
  unix_listener anvil-auth-penalty {
    mode = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    address = 127.0.0.1
    port = $pop3
  }
  inet_listener pop3s {
    port = 0
  }
}
CONF
    dovecot -c "$dir/dovecot/dovecot.conf"
fi
if ! up "$smtp"; then
    setsid runuser -u nobody -g nogroup -- python3 "$here/deliver.py" "$dir/Maildir" "$smtp" "$user" "$pass" \
        > "$dir/smtp.log" 2>&1 < /dev/null &
fi
for i in $(seq 50); do up "$pop3" && up "$smtp" && break; sleep 0.2; done
up "$pop3" || { echo "POP3 server did not start (see $dir/dovecot/dovecot.log)" >&2; exit 1; }
up "$smtp" || { echo "SMTP server did not start (see $dir/smtp.log)" >&2; exit 1; }
echo "POP3_PORT=$pop3 SMTP_PORT=$smtp MAIL_USER=$user MAIL_PASS=$pass MAILDIR=$dir/Maildir"
