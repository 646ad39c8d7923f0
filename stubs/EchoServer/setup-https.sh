#!/usr/bin/env bash
# Makes the EchoServer stand-in's HTTPS certificate for 127.0.0.1 and has Mono trust it (once per machine):
# the certificate goes into Mono's user store of trusted roots (new-certs/Trust, named by its subject hash).
set -euo pipefail
mono="${XDG_CONFIG_HOME:-$HOME/.config}/.mono"
[ -f "$mono/httplistener/echo.pvk" ] && exit 0
mkdir -p "$mono/httplistener" "$mono/new-certs/Trust" && tmp=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=EchoServer stand-in/CN=127.0.0.1" \
  -addext subjectAltName=IP:127.0.0.1 -keyout "$tmp/echo.key" -out "$tmp/echo.pem" 2>/dev/null
openssl x509 -in "$tmp/echo.pem" -outform DER -out "$mono/httplistener/echo.cer"
openssl rsa -in "$tmp/echo.key" -outform PVK -pvk-none -out "$mono/httplistener/echo.pvk" 2>/dev/null
cp "$tmp/echo.pem" "$mono/new-certs/Trust/$(openssl x509 -in "$tmp/echo.pem" -noout -hash).0"
rm -rf "$tmp"
