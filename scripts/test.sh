#!/bin/bash
# Builds the module, its stand-ins and the tests, starts PostgreSQL, the SQL Server stand-in and
# the printer, and runs the tests under Mono and Xvfb. The last line is "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/BralaTia.Tests.csproj -v q -nologo
bash scripts/services.sh start
bash scripts/printer.sh
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
RESULTS=$(mktemp -d)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" tests/bin/Debug/net48/BralaTia.Tests.dll \
    -noshadow -parallel none -xml "$RESULTS/results.xml" "$@"
set -e
count() { grep -o "<assembly [^>]*" "$RESULTS/results.xml" 2>/dev/null | grep -o " $1=\"[0-9]*\"" | grep -o "[0-9]*" | head -1; }
passed=$(count passed); failed=$(count failed); errors=$(count errors)
passed=${passed:-0}; failed=$(( ${failed:-1} + ${errors:-0} ))
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
