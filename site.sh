#!/usr/bin/env bash
# ./site.sh test   builds the program and runs its tests
# ./site.sh start  serves the site on http://127.0.0.1:8080/ until Ctrl-C
# ./site.sh stop   stops a site started in the background
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all MAILDIR="$PWD/.run/Maildir"
XUNIT=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe

setup() {
	local packages="mono-complete ca-certificates-mono mono-fastcgi-server4 nginx-light sqlite3 openssl python3-aiosmtpd"
	if ! dpkg -s $packages >/dev/null 2>&1; then
		apt-get update -qq
		DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null
	fi
	grep -q ' smtp.gmail.com$' /etc/hosts || echo '127.0.0.1 smtp.gmail.com' >> /etc/hosts
	mkdir -p .run/tmp
	# The stand-in's certificate, made anew, replaces any earlier one in Mono's trust: Mono keeps the
	# first certificate it trusts under a name.
	openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=smtp.gmail.com -addext subjectAltName=DNS:smtp.gmail.com \
		-keyout .run/smtp.key -out .run/smtp.pem 2>/dev/null
	rm -f ~/.config/.mono/new-certs/Trust/"$(openssl x509 -in .run/smtp.pem -noout -subject_hash)".*
	for cer in ~/.config/.mono/certs/Trust/*.cer; do
		openssl x509 -inform der -in "$cer" -noout -subject 2>/dev/null | grep -q smtp.gmail.com && rm "$cer"
	done
	cert-sync --quiet --user .run/smtp.pem
	dotnet build tests/tests.csproj -nologo -v q
}

background() { # name command...
	local name=$1; shift
	"$@" > ".run/$name.log" 2>&1 &
	echo $! > ".run/$name.pid"
}

stop() {
	for pid in .run/*.pid; do [ -f "$pid" ] && { kill "$(cat "$pid")" 2>/dev/null || true; rm -f "$pid"; }; done
}

smtp() {
	background smtp /usr/bin/python3 stubs/smtp.py .run/smtp "$MAILDIR"
	for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && return; sleep 0.2; done
	cat .run/smtp.log; exit 1
}

case "${1:-}" in
test)
	setup; smtp; trap stop EXIT
	mono "$XUNIT" tests/bin/Debug/net48/tests.dll -noshadow ;;
start)
	setup
	mkdir -p web/App_Data
	for db in bririvik_castelo norlario galvorix; do
		[ -f "web/App_Data/$db.db" ] || sqlite3 "web/App_Data/$db.db" < "db/$db.sql"
	done
	smtp; trap stop EXIT INT TERM
	background fastcgi fastcgi-mono-server4 /applications=/:"$PWD/web/" /socket=tcp:127.0.0.1:9001
	background nginx nginx -p "$PWD/" -c nginx.conf
	echo "http://127.0.0.1:8080/ (mail goes to $MAILDIR; Ctrl-C stops)"
	wait ;;
stop) stop ;;
*) sed -n '2,4p' "$0"; exit 2 ;;
esac
