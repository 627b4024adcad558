#!/bin/sh
# Private MariaDB server for the local-database stand-in (and the central databases).
# Usage: stubs/mariadb.sh start|stop
# Env: MARIADB_DIR (default <repo>/run/mariadb), MARIADB_PORT (default 3306).
# Root has an empty password (usable over TCP from 127.0.0.1) and the socket $MARIADB_DIR/mariadb.sock.
# It listens on 127.0.0.1 and ::1 (billing-db.example, see services.sh).
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
DIR=${MARIADB_DIR:-$ROOT/run/mariadb}
PORT=${MARIADB_PORT:-3306}
mkdir -p "$DIR"
DIR=$(cd "$DIR" && pwd)
SOCK=$DIR/mariadb.sock
USER_OPT=
[ "$(id -u)" = 0 ] && USER_OPT=--user=root
case "$1" in
start)
  if [ ! -d "$DIR/data/mysql" ]; then
    mariadb-install-db --no-defaults $USER_OPT --datadir="$DIR/data" \
      --auth-root-authentication-method=normal --skip-test-db >"$DIR/install.log" 2>&1
  fi
  if [ -f "$DIR/mariadbd.pid" ] && kill -0 "$(cat "$DIR/mariadbd.pid")" 2>/dev/null; then
    echo "mariadb already running"; exit 0
  fi
  mariadbd --no-defaults $USER_OPT --datadir="$DIR/data" --socket="$SOCK" \
    --pid-file="$DIR/mariadbd.pid" --log-error="$DIR/error.log" \
    --bind-address=127.0.0.1,::1 --port="$PORT" --skip-name-resolve \
    --sql-mode=NO_ENGINE_SUBSTITUTION --lower-case-table-names=1 --old-mode=NO_NULL_COLLATION_IDS \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --max-allowed-packet=64M --innodb-buffer-pool-size=64M >/dev/null 2>&1 &
  i=0
  until mariadb-admin --no-defaults -uroot --socket="$SOCK" ping >/dev/null 2>&1; do
    i=$((i+1)); [ $i -gt 60 ] && { echo "mariadb did not start, see $DIR/error.log"; exit 1; }
    sleep 0.5
  done
  # root over TCP (127.0.0.1): skip-name-resolve does not map it to 'localhost'
  mariadb --no-defaults -uroot --socket="$SOCK" -e \
    "CREATE USER IF NOT EXISTS 'root'@'127.0.0.1'; GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;"
  echo "mariadb running on 127.0.0.1:$PORT, socket $SOCK"
  ;;
stop)
  if [ -f "$DIR/mariadbd.pid" ]; then
    mariadb-admin --no-defaults -uroot --socket="$SOCK" shutdown 2>/dev/null || kill "$(cat "$DIR/mariadbd.pid")" 2>/dev/null || true
    i=0; while [ -f "$DIR/mariadbd.pid" ] && [ $i -lt 60 ]; do sleep 0.5; i=$((i+1)); done
  fi
  echo "mariadb stopped"
  ;;
*) echo "usage: $0 start|stop"; exit 2 ;;
esac
