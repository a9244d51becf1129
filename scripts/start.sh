#!/bin/bash
# Starts the program: PostgreSQL, the SQL Server stand-in (FA_DB is created on first use) and the
# printer, then the jobcards list under Mono. Needs a DISPLAY (e.g. xvfb-run -a bash scripts/start.sh).
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
[ -n "$DISPLAY" ] || { echo "scripts/start.sh needs a DISPLAY (an X server, e.g. xvfb-run -a bash scripts/start.sh)"; exit 1; }
dotnet build src/BralaTia.csproj -v q -nologo
bash scripts/services.sh start
bash scripts/printer.sh
cd src/bin/Debug/net48
exec mono BralaTia.exe
