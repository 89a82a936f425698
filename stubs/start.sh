#!/usr/bin/env bash
# Installs what a fresh machine lacks, then starts the stand-ins this library runs against:
# PostgreSQL behind the SQL Server stand-in (127.0.0.1:14333, schemas loaded) and the lay-by
# finance service stand-in (127.0.0.1:18081), and builds the wininet stand-in. Source it; call
# stop_standins when done. STANDIN_API_KEY is the key the service stand-in accepts.
set -e
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
: "${STANDIN_API_KEY:=test-api-key}"
export MONO_IOMAP=all LD_LIBRARY_PATH="$top/stubs/wininet${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"

if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel postgresql >/dev/null
fi
gcc -shared -fPIC -O2 -o "$top/stubs/wininet/libwininet.so" "$top/stubs/wininet/wininet.c"

cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
su postgres -c "psql -qc \"DO \\\$\\\$ BEGIN CREATE ROLE finadmin LOGIN SUPERUSER PASSWORD 'finadmin'; EXCEPTION WHEN duplicate_object THEN NULL; END \\\$\\\$\"" >/dev/null

wait_port() {
    for _ in $(seq 1 240); do
        (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.5
    done
    echo "port $1 did not open" >&2; return 1
}

dotnet build -v q -nologo "$top/stubs/SqlServer" >/dev/null
dotnet build -v q -nologo "$top/stubs/LayByService" >/dev/null
dotnet run --no-build --project "$top/stubs/SqlServer" -- 14333 \
    --script PFLayBy="$top/src/Schema/PFLayBy.sql" --script NewDataSQL="$top/src/Schema/NewDataSQL.sql" --script LB="$top/src/Schema/LB.sql" &
STANDIN_PIDS="$!"
dotnet run --no-build --project "$top/stubs/LayByService" -- 18081 "$STANDIN_API_KEY" "$top/stubs/LayByService/data.json" &
STANDIN_PIDS="$STANDIN_PIDS $!"
wait_port 14333
wait_port 18081

stop_standins() {
    kill $STANDIN_PIDS 2>/dev/null || true
    pg_ctlcluster $cluster stop 2>/dev/null || true
}
set +e
