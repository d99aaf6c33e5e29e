#!/bin/sh
# Stand-in for the Oracle database server: starts PostgreSQL on localhost:55432 with database
# oracool (SID ORCL), logins SCOTT/tiger and ADAMS/wood, and loads oracool.sql (the dictionary).
# Debian's build (15 here; the newest installed is used).
# Each run stops a server left by an earlier run and makes the cluster anew.
set -e
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
DATA=${ORACOOL_PGDATA:-/tmp/oracool-pg}
PORT=55432
HERE=$(cd "$(dirname "$0")" && pwd)
pg() { runuser -u postgres -- "$@"; }

if [ -f "$DATA/postmaster.pid" ]; then pg "$BIN/pg_ctl" -D "$DATA" -m fast -w stop >/dev/null || true; fi
rm -rf "$DATA"
mkdir -p "$DATA"
chown postgres:postgres "$DATA"
pg "$BIN/initdb" -D "$DATA" -U postgres -E UTF8 --locale=C.UTF-8 -A peer --auth-host=scram-sha-256 >/dev/null
cat >>"$DATA/postgresql.conf" <<EOF
listen_addresses = 'localhost'
port = $PORT
unix_socket_directories = '$DATA'
EOF
pg "$BIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w start >/dev/null

# Each user is a lower-case login owning the schema of its name (as unquoted SQL names it); the
# ConvoyLib stand-in logs in with the lower-cased user name.
pg "$BIN/psql" -h "$DATA" -p $PORT -U postgres -d postgres -q -v ON_ERROR_STOP=1 <<'EOF'
CREATE DATABASE oracool;
CREATE ROLE resource;
CREATE ROLE scott LOGIN PASSWORD 'tiger' IN ROLE resource;
CREATE ROLE adams LOGIN PASSWORD 'wood';
GRANT resource TO scott WITH ADMIN OPTION;
ALTER DATABASE oracool SET search_path = "$user", public, sys;
\c oracool
CREATE SCHEMA scott AUTHORIZATION scott;
CREATE SCHEMA adams AUTHORIZATION adams;
GRANT USAGE ON SCHEMA scott, adams TO PUBLIC;
EOF
pg "$BIN/psql" -h "$DATA" -p $PORT -U postgres -d oracool -q -v ON_ERROR_STOP=1 <"$HERE/oracool.sql"
echo "oracool database (SID ORCL) listening on localhost:$PORT (data $DATA)"
