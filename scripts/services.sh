#!/usr/bin/env bash
# Starts / stops the services the module needs: PostgreSQL 15 and the SQL Server stand-in (port 14330).
# Usage: scripts/services.sh start|stop
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PORT="${SQLSTANDIN_PORT:-14330}"
PIDFILE="/tmp/sqlserver-standin-$PORT.pid"
LOG="/tmp/sqlserver-standin-$PORT.log"
PGUSER_NAME=standin
PGPASS=standin
PGCONN="Host=127.0.0.1;Port=5432;Username=$PGUSER_NAME;Password=$PGPASS"
EXE="$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandin.dll"

as_postgres() { runuser -u postgres -- "$@"; }

start_pg() {
    if ! pg_lsclusters -h 2>/dev/null | grep -q '^15 \+main '; then
        pg_createcluster 15 main >/dev/null
    fi
    if ! pg_lsclusters -h | grep -q '^15 \+main .* online'; then
        pg_ctlcluster 15 main start
    fi
    for _ in $(seq 1 30); do
        as_postgres pg_isready -q -h 127.0.0.1 -p 5432 && break
        sleep 1
    done
    as_postgres psql -q -v ON_ERROR_STOP=1 -d postgres <<SQL
DO \$\$BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$PGUSER_NAME') THEN
    CREATE ROLE $PGUSER_NAME LOGIN CREATEDB PASSWORD '$PGPASS';
  END IF;
END\$\$;
SQL
}

build_standin() {
    local newest
    newest="$(find "$ROOT/stubs/SqlServer" -name '*.cs' -newer "$EXE" -not -path '*/obj/*' 2>/dev/null | head -1 || true)"
    if [ ! -f "$EXE" ] || [ -n "$newest" ] || [ "$ROOT/stubs/SqlServer/SqlServer.csproj" -nt "$EXE" ]; then
        dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -v q -nologo >/dev/null
    fi
}

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; }

start() {
    start_pg
    if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null && listening; then
        return 0
    fi
    # catalogs left by earlier test runs (tests/StoreFixture.cs names them FA_T + 10 hex digits)
    as_postgres psql -qAt -d postgres -c "SELECT datname FROM pg_database WHERE datname ~ '^fa_t[0-9a-f]{10}\$'" |
        while read -r d; do as_postgres dropdb --if-exists "$d"; done
    build_standin
    local args=(--port "$PORT" --pg "$PGCONN" --schema "$ROOT/src/Data/FA_DB.sql")
    for f in "$ROOT"/stubs/Melvinix/*.sql; do
        [ -f "$f" ] && args+=(--schema "$f")
    done
    nohup dotnet "$EXE" "${args[@]}" >"$LOG" 2>&1 &
    echo $! >"$PIDFILE"
    for _ in $(seq 1 60); do
        if listening; then return 0; fi
        if ! kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then
            echo "SQL Server stand-in failed to start; see $LOG" >&2
            cat "$LOG" >&2
            return 1
        fi
        sleep 0.5
    done
    echo "SQL Server stand-in did not start listening on $PORT; see $LOG" >&2
    return 1
}

stop() {
    if [ -f "$PIDFILE" ]; then
        kill "$(cat "$PIDFILE")" 2>/dev/null || true
        rm -f "$PIDFILE"
    fi
    if pg_lsclusters -h 2>/dev/null | grep -q '^15 \+main .* online'; then
        pg_ctlcluster 15 main stop || true
    fi
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
