#!/usr/bin/env bash
# Makes the EchoServer stand-in's HTTPS certificate for 127.0.0.1 and has Mono trust it (once per machine).
set -euo pipefail
dir="${XDG_CONFIG_HOME:-$HOME/.config}/.mono/httplistener"
[ -f "$dir/echo.pvk" ] && exit 0
mkdir -p "$dir" && tmp=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
  -keyout "$tmp/echo.key" -out "$tmp/echo.pem" 2>/dev/null
openssl x509 -in "$tmp/echo.pem" -outform DER -out "$dir/echo.cer"
openssl rsa -in "$tmp/echo.key" -outform PVK -pvk-none -out "$dir/echo.pvk" 2>/dev/null
cert-sync --user "$tmp/echo.pem" >/dev/null
rm -rf "$tmp"
