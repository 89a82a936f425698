#!/usr/bin/env bash
# Starts the stand-ins, loads the example's demo rows and runs the library's example under Mono.
# Arguments go to the example: [user] [password] [LayById].
top=$(cd "$(dirname "$0")/.." && pwd)
STANDIN_SCRIPTS="PFLayBy=$top/examples/demo-data.sql"
source "$top/stubs/start.sh" || exit 1
dotnet build -v q -nologo "$top/examples/FinAdmin.Example" >/dev/null && \
mono "$top/examples/FinAdmin.Example/bin/Debug/net48/FinAdmin.Example.exe" "$@"
rc=$?
stop_standins
exit $rc
