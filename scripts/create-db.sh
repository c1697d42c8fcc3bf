#!/bin/bash
# Creates (anew) the PostgreSQL role and database of the XAMLReports service and its schema.
# Needs a running PostgreSQL: pg_ctlcluster 15 main start
set -e
cd "$(dirname "$0")/.."
su postgres -c "psql -qtc \"SELECT 1 FROM pg_roles WHERE rolname = 'sysalio'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"CREATE ROLE sysalio LOGIN PASSWORD 'sysalio'\""
su postgres -c "dropdb --if-exists sysalio && createdb -O sysalio sysalio"
PGPASSWORD=sysalio psql -q -h 127.0.0.1 -U sysalio sysalio -f 004_SysaLioWeb/schema.sql
