#!/bin/sh
# Makes Mono trust the CentralServer stand-in's local CA (run/ca.crt; made here with openssl when the
# server has not made it yet). Adds it to the current user's Mono store (~/.config/.mono/new-certs);
# run again after deleting run/. Env: CENTRAL_RUN (default <this dir>/run).
set -e
RUN=${CENTRAL_RUN:-$(cd "$(dirname "$0")" && pwd)/run}
mkdir -p "$RUN"
if [ ! -f "$RUN/ca.crt" ] || [ ! -f "$RUN/ca.key" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -sha256 -days 1825 -keyout "$RUN/ca.key" -out "$RUN/ca.crt" \
    -subj "/CN=CentralServer stand-in local CA" -addext "basicConstraints=critical,CA:TRUE" \
    -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
fi
# an earlier run's CA of the same name would be taken for this one's: drop it from the store first
STORE=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/certs/Trust
NEW=$(openssl x509 -in "$RUN/ca.crt" -noout -fingerprint)
for f in "$STORE"/*.cer; do
  [ -f "$f" ] || continue
  if openssl x509 -inform der -in "$f" -noout -subject 2>/dev/null | grep -q "CentralServer stand-in local CA" &&
     [ "$(openssl x509 -inform der -in "$f" -noout -fingerprint)" != "$NEW" ]; then rm -f "$f"; fi
done
cert-sync --quiet --user "$RUN/ca.crt"
echo "Mono trusts $RUN/ca.crt"
