#!/usr/bin/env bash
# Installs Debian's PostgreSQL where missing, starts it, creates the role and database that
# site/web.config names, and loads NYTDSurveyPkg.sql afresh. Safe to run again.
set -e
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql
fi
version=$(ls /etc/postgresql | sort -n | tail -1)
pg_ctlcluster "$version" main status >/dev/null || pg_ctlcluster "$version" main start
as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -tAq "$@"; }
[ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'nytd'")" = 1 ] ||
    as_postgres -c "CREATE ROLE nytd LOGIN PASSWORD 'nytd'"
[ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = 'nytd'")" = 1 ] ||
    as_postgres -c "CREATE DATABASE nytd OWNER nytd"
PGPASSWORD=nytd psql -h 127.0.0.1 -U nytd -d nytd -v ON_ERROR_STOP=1 -q -f NYTDSurveyPkg.sql
