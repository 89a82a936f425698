#!/usr/bin/env bash
# Builds the library and its tests, starts the stand-ins, runs the tests under Mono, stops them.
top=$(cd "$(dirname "$0")/.." && pwd)
source "$top/stubs/start.sh" || exit 1
dotnet build -v q -nologo "$top/tests/FinAdmin.Tests" && \
mono "$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    "$top/tests/FinAdmin.Tests/bin/Debug/net48/FinAdmin.Tests.dll" -parallel none
rc=$?
stop_standins
exit $rc
