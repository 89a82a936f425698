#!/usr/bin/env bash
# Installs what a fresh machine lacks, then starts the stand-ins this library runs against:
# PostgreSQL behind the SQL Server stand-in (127.0.0.1:14333; the PFLayBy, NewDataSQL and LB
# catalogs made anew from src/Schema, then STANDIN_SCRIPTS "CATALOG=file" run) and the lay-by
# finance service stand-in (127.0.0.1:18081, API key test-api-key), and builds the wininet
# stand-in. Source it; call stop_standins when done. STANDIN_PG_PORT picks the PostgreSQL
# cluster (5432).
set -e
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
pgport=${STANDIN_PG_PORT:-5432}
export MONO_IOMAP=all LD_LIBRARY_PATH="$top/stubs/wininet${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"

if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel postgresql >/dev/null
fi
gcc -shared -fPIC -O2 -o "$top/stubs/wininet/libwininet.so" "$top/stubs/wininet/wininet.c"

cluster=$(pg_lsclusters -h | awk -v p="$pgport" '$3 == p {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
psql_admin() { su postgres -c "psql -q -p $pgport -c \"$1\"" >/dev/null; }
psql_admin "DO \\\$\\\$ BEGIN CREATE ROLE finadmin LOGIN SUPERUSER PASSWORD 'finadmin'; EXCEPTION WHEN duplicate_object THEN NULL; END \\\$\\\$"
for db in pflayby newdatasql lb; do psql_admin "DROP DATABASE IF EXISTS $db WITH (FORCE)"; done

wait_port() {
    for _ in $(seq 1 240); do
        (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.5
    done
    echo "port $1 did not open" >&2; return 1
}

dotnet build -v q -nologo "$top/stubs/SqlServer" >/dev/null
dotnet build -v q -nologo "$top/stubs/LayByService" >/dev/null
scripts=()
for s in PFLayBy=PFLayBy NewDataSQL=NewDataSQL LB=LB; do scripts+=(--script "${s%%=*}=$top/src/Schema/${s#*=}.sql"); done
for s in $STANDIN_SCRIPTS; do scripts+=(--script "$s"); done
dotnet "$top/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll" 14333 \
    "Host=127.0.0.1;Port=$pgport;Username=finadmin;Password=finadmin" "${scripts[@]}" &
STANDIN_PIDS="$!"
dotnet "$top/stubs/LayByService/bin/Debug/net10.0/LayByService.dll" 18081 test-api-key "$top/stubs/LayByService/data.json" >/dev/null &
STANDIN_PIDS="$STANDIN_PIDS $!"
wait_port 14333
wait_port 18081

stop_standins() {
    kill $STANDIN_PIDS 2>/dev/null || true
    pg_ctlcluster $cluster stop 2>/dev/null || true
}
set +e
