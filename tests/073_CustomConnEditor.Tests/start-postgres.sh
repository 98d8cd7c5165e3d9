#!/bin/sh
# Starts a throw-away PostgreSQL on 127.0.0.1 for the connection-editor tests and makes
# sure the ODBC driver is there. Safe to run more than once. Needs root (apt-get; the server
# itself runs as the postgres user).
#   PGPORT (default 5432), PGDATA_DIR (default /tmp/tests-pgdata)
set -e
PGPORT=${PGPORT:-5432}
PGDATA_DIR=${PGDATA_DIR:-/tmp/tests-pgdata}
if ! grep -q "PostgreSQL Unicode" /etc/odbcinst.ini 2>/dev/null || ! command -v psql >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql unixodbc odbc-postgresql
fi
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
if pg_isready -h 127.0.0.1 -p "$PGPORT" >/dev/null 2>&1; then
  exit 0
fi
if [ ! -f "$PGDATA_DIR/PG_VERSION" ]; then
  mkdir -p "$PGDATA_DIR"
  chown postgres "$PGDATA_DIR"
  su postgres -c "$BIN/initdb -D $PGDATA_DIR -A trust -U postgres" >/dev/null
fi
su postgres -c "$BIN/pg_ctl -D $PGDATA_DIR -o '-h 127.0.0.1 -p $PGPORT -k /tmp' -l $PGDATA_DIR/server.log -w start" >/dev/null
