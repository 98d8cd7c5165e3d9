#!/bin/sh
# Makes the database the ESQL2ADO/IXLETEC tests (106, 050 OpenESQL) connect to: starts PostgreSQL on
# 127.0.0.1 through the connection-editor tests' script (it also installs postgresql, unixodbc and
# odbc-postgresql) and creates the database "openesql". The tests reach it through ODBC with
# CONNECT USING 'Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=openesql;Uid=postgres;FACTORY=System.Data.Odbc;'
# Safe to run more than once.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
sh "$HERE/../073_CustomConnEditor.Tests/start-postgres.sh"
PGPORT=${PGPORT:-5432}
if ! psql -h 127.0.0.1 -p "$PGPORT" -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname='openesql'" | grep -q 1; then
  psql -h 127.0.0.1 -p "$PGPORT" -U postgres -qc "CREATE DATABASE openesql"
fi
