#!/usr/bin/env bash
# Makes sure PostgreSQL is installed and running, then (re)creates the database named by the
# first argument (default ralnonex) for the role ralnonex and loads db/schema.sql into it.
set -euo pipefail
db="${1:-ralnonex}"
cd "$(dirname "$0")"

if ! command -v pg_ctlcluster >/dev/null || [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql
fi
surum=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$surum main" || pg_createcluster "$surum" main
if ! pg_lsclusters -h | grep -q "^$surum main .* online"; then
    # A machine restored from a snapshot may keep the socket lock of a server that no longer runs.
    pgrep -x -r D,R,S postgres >/dev/null || rm -f /var/run/postgresql/.s.PGSQL.*
    pg_ctlcluster "$surum" main start
fi

psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"; }
psql_pg -c "\"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'ralnonex') THEN CREATE ROLE ralnonex LOGIN PASSWORD 'ralnonex'; END IF; END \\\$\\\$\""
psql_pg -c "\"DROP DATABASE IF EXISTS $db WITH (FORCE)\""
psql_pg -c "\"CREATE DATABASE $db OWNER ralnonex\""
PGPASSWORD=ralnonex psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U ralnonex -d "$db" -f schema.sql
echo "database $db ready"
