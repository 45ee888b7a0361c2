#!/usr/bin/env bash
# Starts PostgreSQL for the charts program (004) on 127.0.0.1:5432 and loads db/schema.sql into the
# database galmevan_charts (role galmevan, password galmevan). Run as root; `start-db.sh stop` stops it.
# The cluster lives in $GALMEVAN_PGDIR (default /var/tmp/galmevan-charts-pg); a server already
# running from that folder is reused.
set -euo pipefail
sql="$(cd "$(dirname "$0")" && pwd)/schema.sql"
base="${GALMEVAN_PGDIR:-/var/tmp/galmevan-charts-pg}"
bin="$(pg_config --bindir 2>/dev/null || ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
as_pg() { runuser -u postgres -- "$@"; }

mkdir -p "$base"
chown postgres: "$base"
cd "$base"
if [ "${1:-}" = stop ]; then
  as_pg "$bin/pg_ctl" -D "$base/data" -m fast stop
  exit
fi
if [ ! -f "$base/data/PG_VERSION" ]; then
  as_pg "$bin/initdb" -D "$base/data" -U postgres --auth-local=trust --auth-host=scram-sha-256 -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg "$bin/pg_ctl" -D "$base/data" status >/dev/null; then
  if "$bin/pg_isready" -q -h 127.0.0.1 -p 5432; then
    echo "start-db.sh: another server listens on 127.0.0.1:5432" >&2
    exit 1
  fi
  as_pg "$bin/pg_ctl" -D "$base/data" -l "$base/server.log" -w \
    -o "-p 5432 -k $base -c listen_addresses=127.0.0.1" start >/dev/null
fi
psql() { as_pg "$bin/psql" -q -v ON_ERROR_STOP=1 -h "$base" -p 5432 "$@"; }
psql -U postgres -d postgres <<'SQL'
SELECT 'CREATE ROLE galmevan LOGIN PASSWORD ''galmevan''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'galmevan')\gexec
SELECT 'CREATE DATABASE galmevan_charts OWNER galmevan' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'galmevan_charts')\gexec
SQL
psql -U galmevan -d galmevan_charts -f - < "$sql"
echo "PostgreSQL for 004 runs on 127.0.0.1:5432 (data in $base/data)"
