#!/bin/sh
# Makes Mono trust the CentralServer stand-in's local CA (run/ca.crt; made here with openssl when the
# server has not made it yet). Adds it to the current user's Mono store (~/.config/.mono/new-certs);
# run again after deleting run/. Env: CENTRAL_RUN (default <this dir>/run).
set -e
RUN=${CENTRAL_RUN:-$(cd "$(dirname "$0")" && pwd)/run}
mkdir -p "$RUN"
if [ ! -f "$RUN/ca.crt" ] || [ ! -f "$RUN/ca.key" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 1825 -keyout "$RUN/ca.key" -out "$RUN/ca.crt" \
    -subj "/CN=CentralServer stand-in local CA $(od -An -N4 -tx4 /dev/urandom | tr -d ' ')" -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
fi
# each CA has a name of its own, so an earlier run's CA in the store is never taken for this one; it is put
# beside the user's other trusted certificates under its subject hash (cert-sync would replace them all)
mkdir -p ~/.config/.mono/new-certs/Trust
cp "$RUN/ca.crt" ~/.config/.mono/new-certs/Trust/"$(openssl x509 -in "$RUN/ca.crt" -noout -hash)".0
echo "Mono trusts $RUN/ca.crt"
