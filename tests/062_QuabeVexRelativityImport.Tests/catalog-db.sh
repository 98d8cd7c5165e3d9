#!/bin/sh
# Makes the Relativity catalog database the 062 tests import into: starts PostgreSQL on 127.0.0.1
# through the connection-editor tests' script (it also installs postgresql, unixodbc and
# odbc-postgresql), creates the database "relcatalog" and the ODBC DSN "RelativityCatalog".
# The tests load 058's Catalog/RelativityCatalog.sql into it themselves. Safe to run more than once.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
sh "$HERE/../073_CustomConnEditor.Tests/start-postgres.sh"
PGPORT=${PGPORT:-5432}
if ! psql -h 127.0.0.1 -p "$PGPORT" -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname='relcatalog'" | grep -q 1; then
  psql -h 127.0.0.1 -p "$PGPORT" -U postgres -qc "CREATE DATABASE relcatalog"
fi
if ! grep -q "^\[RelativityCatalog\]" /etc/odbc.ini 2>/dev/null; then
  cat >> /etc/odbc.ini <<INI
[RelativityCatalog]
Description=Relativity catalog for the importer tests
Driver=PostgreSQL Unicode
Servername=127.0.0.1
Port=$PGPORT
Database=relcatalog
Username=postgres
INI
fi
