#!/bin/bash
# Starts and stops what the program needs on this machine (see README): MariaDB (stubs/mariadb.sh), the
# SQL Server stand-in (stubs/SqlServer) for the local database, the central databases and the central
# web-service stand-in (stubs/CentralServer); builds the wininet stand-in (stubs/wininet). It maps the
# central host names to 127.0.0.1, makes Mono trust the stand-in's local CA and writes run/env.sh,
# which sets the program's environment (proxy, library path).
# Usage: stubs/services.sh start|stop      Needs: stubs built (dotnet build DravoLio.slnx).
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/run
mkdir -p "$RUN"
export MARIADB_DIR=${MARIADB_DIR:-$RUN/mariadb} MARIADB_PORT=3306 CENTRAL_RUN=$RUN/central
SQLSERVER=$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll
CENTRAL=$ROOT/stubs/CentralServer/bin/Debug/net10.0/CentralServer.dll
case "$1" in
start)
  # the code pings www.google.com to tell whether it is online: answered on this machine
  for h in db.example db.courier.example dbserver.example www.google.com google.com; do
    grep -q " $h\$" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts
  done
  # billing-db.example on ::1: MariaDB sees its client as root@::1, an account of its own (setup-db.sh)
  grep -q "^::1 billing-db.example\$" /etc/hosts || { grep -v " billing-db.example\$" /etc/hosts > "$RUN/hosts"
    echo "::1 billing-db.example" >> "$RUN/hosts"; cat "$RUN/hosts" > /etc/hosts; rm -f "$RUN/hosts"; }
  mkdir -p "$RUN/lib" && gcc -shared -fPIC -O2 -o "$RUN/lib/libwininet.so" "$ROOT/stubs/wininet/wininet.c"
  sh "$ROOT/stubs/mariadb.sh" start
  DB_SOCKET=$MARIADB_DIR/mariadb.sock sh "$ROOT/stubs/CentralServer/setup-db.sh" >/dev/null
  sh "$ROOT/stubs/CentralServer/trust-ca.sh" >/dev/null
  nohup dotnet "$SQLSERVER" 14330 > "$RUN/sqlserver.log" 2>&1 &
  echo $! > "$RUN/sqlserver.pid"
  CENTRAL_DB_PORT=3306 nohup dotnet "$CENTRAL" 18080 > "$RUN/central.log" 2>&1 &
  echo $! > "$RUN/central.pid"
  for port in 14330 18080; do
    i=0; until (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do
      i=$((i+1)); [ $i -gt 60 ] && { echo "port $port did not open"; exit 1; }; sleep 0.5
    done
  done
  cat > "$RUN/env.sh" <<ENV
export http_proxy=http://127.0.0.1:18080 https_proxy=http://127.0.0.1:18080
export HTTP_PROXY=http://127.0.0.1:18080 HTTPS_PROXY=http://127.0.0.1:18080
export no_proxy=127.0.0.1 NO_PROXY=127.0.0.1
export MONO_IOMAP=all LD_LIBRARY_PATH=$RUN/lib\${LD_LIBRARY_PATH:+:\$LD_LIBRARY_PATH}
ENV
  echo "services running (SQL Server stand-in :14330, central stand-in :18080, MariaDB :3306)"
  ;;
stop)
  for p in sqlserver central; do
    [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true
    rm -f "$RUN/$p.pid"
  done
  sh "$ROOT/stubs/mariadb.sh" stop
  ;;
*) echo "usage: $0 start|stop"; exit 2 ;;
esac
