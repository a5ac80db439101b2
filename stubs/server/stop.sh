#!/usr/bin/env bash
# Stops the stand-in download host that start.sh started (keeps its data folder).
here="$(cd "$(dirname "$0")" && pwd)"
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$here/../../App.config"; }
run="${EXAMHOST_RUN:-${TMPDIR:-/tmp}/examclient-host-$(setting RemotePort)}"
mariadb-admin --no-defaults --socket="$run/mysqld.sock" -uroot shutdown 2>/dev/null
[ -f "$run/web.pid" ] && kill "$(cat "$run/web.pid")" 2>/dev/null && rm -f "$run/web.pid"
exit 0
