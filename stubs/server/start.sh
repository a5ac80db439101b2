#!/usr/bin/env bash
# Starts the stand-in download host (stands in for the publisher's MySQL server and web server):
# MariaDB loaded with schema.sql + sample.py, and server.py serving the course packages, both on
# the loopback address and ports that App.config names (RemoteHost, RemotePort, RemoteWebPort).
# Data lives in its own folder ($EXAMHOST_RUN, default /tmp/examclient-host-<port>).
# Idempotent: a part that already answers is left alone, unless schema.sql, sample.py or server.py
# changed since it was loaded (then the database is reloaded and the web server restarted).
# stop.sh stops both.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$here/../../App.config"; }
host=$(setting RemoteHost) port=$(setting RemotePort) user=$(setting RemoteUser)
password=$(setting RemotePassword) db=$(setting RemoteDatabase) webport=$(setting RemoteWebPort)
run="${EXAMHOST_RUN:-${TMPDIR:-/tmp}/examclient-host-$port}"
me=$(id -un)
root=(--no-defaults --socket="$run/mysqld.sock" -uroot)
mkdir -p "$run"
stamp=$(cat "$here/schema.sql" "$here/sample.py" "$here/server.py" | md5sum | cut -d' ' -f1)
changed=false
[ "$(cat "$run/stamp" 2>/dev/null)" = "$stamp" ] || changed=true

if ! mariadb-admin "${root[@]}" ping >/dev/null 2>&1; then
    if [ ! -d "$run/data/mysql" ]; then
        rm -rf "$run/data"
        mariadb-install-db --no-defaults --datadir="$run/data" --user="$me" --skip-test-db \
            --auth-root-authentication-method=normal >"$run/install.log" 2>&1
    fi
    setsid mariadbd --no-defaults --datadir="$run/data" --user="$me" --bind-address="$host" --port="$port" \
        --socket="$run/mysqld.sock" --pid-file="$run/mariadb.pid" --log-error="$run/mariadb.log" \
        --innodb-buffer-pool-size=16M --innodb-log-file-size=8M --character-set-server=utf8mb4 \
        </dev/null >/dev/null 2>&1 &
    for _ in $(seq 120); do
        mariadb-admin "${root[@]}" ping >/dev/null 2>&1 && break
        sleep 0.5
    done
    mariadb-admin "${root[@]}" ping >/dev/null || { cat "$run/mariadb.log" >&2; exit 1; }
fi

if $changed || ! mariadb "${root[@]}" -e "SELECT 1 FROM \`$db\`.sys_para LIMIT 1" >/dev/null 2>&1; then
    {
        echo "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` CHARACTER SET utf8mb4; USE \`$db\`;"
        cat "$here/schema.sql"
        python3 "$here/sample.py"
        for h in localhost 127.0.0.1 ::1; do
            echo "CREATE USER IF NOT EXISTS '$user'@'$h' IDENTIFIED BY '$password';"
            echo "GRANT ALL ON \`$db\`.* TO '$user'@'$h';"
        done
    } | mariadb "${root[@]}"
fi

answers() { python3 -c "import socket; socket.create_connection(('$host', $webport), 1)" 2>/dev/null; }
if $changed && [ -f "$run/web.pid" ]; then
    kill "$(cat "$run/web.pid")" 2>/dev/null || true
    for _ in $(seq 50); do answers || break; sleep 0.2; done
fi
if ! answers; then
    setsid python3 -B "$here/server.py" "$webport" </dev/null >"$run/web.log" 2>&1 &
    echo $! >"$run/web.pid"
    for _ in $(seq 50); do answers && break; sleep 0.2; done
    answers || { cat "$run/web.log" >&2; exit 1; }
fi
echo "$stamp" >"$run/stamp"
echo "download host: mysql://$user@$host:$port/$db, http://$host:$webport/ (data in $run)"
