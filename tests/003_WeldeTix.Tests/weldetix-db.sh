#!/bin/sh
# Makes the database the embedded-SQL runtime tests (003/050 WeldeTix, 048 CICSX) connect to:
# starts PostgreSQL on 127.0.0.1 through the connection-editor tests' script (it also installs
# postgresql, unixodbc and odbc-postgresql) and creates the database "weldetix". The tests reach it
# with CONNECT USING 'Host=127.0.0.1;Port=5432;Database=weldetix;Username=postgres;FACTORY=Npgsql;'
# (the Npgsql provider from NuGet). Safe to run more than once.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
sh "$HERE/../073_CustomConnEditor.Tests/start-postgres.sh"
PGPORT=${PGPORT:-5432}
if ! psql -h 127.0.0.1 -p "$PGPORT" -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname='weldetix'" | grep -q 1; then
  psql -h 127.0.0.1 -p "$PGPORT" -U postgres -qc "CREATE DATABASE weldetix"
fi
