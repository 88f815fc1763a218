#!/usr/bin/env bash
# Builds and tests Back end. The MySQL route runs against a private MariaDB on 127.0.0.1, which this
# script installs where it is missing, starts under a temporary folder and stops again.
set -u
cd "$(dirname "$0")"
export PATH="$PATH:/usr/sbin:/sbin"

if ! dpkg -s mariadb-server >/dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server || exit 1
fi

dir=$(mktemp -d)
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
mariadb-install-db --no-defaults --datadir="$dir/data" --user=root --auth-root-authentication-method=socket >"$dir/install.log" 2>&1 \
  || { cat "$dir/install.log"; exit 1; }
mariadbd --no-defaults --datadir="$dir/data" --socket="$dir/mysql.sock" --pid-file="$dir/mysql.pid" \
  --port="$port" --bind-address=127.0.0.1 --user=root >"$dir/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null; rm -rf "$dir"' EXIT

for _ in $(seq 60); do
  mariadb --socket="$dir/mysql.sock" -e 'SELECT 1' >/dev/null 2>&1 && break
  sleep 1
done
mariadb --socket="$dir/mysql.sock" <<SQL || { cat "$dir/server.log"; exit 1; }
CREATE DATABASE backend_test;
CREATE USER 'backend'@'127.0.0.1' IDENTIFIED BY 'backend';
GRANT ALL PRIVILEGES ON *.* TO 'backend'@'127.0.0.1';
SQL

export BACKEND_MYSQL="Host=127.0.0.1;Port=$port;User Id=backend;Password=backend;Database=backend_test"
dotnet test "$@" | tee "$dir/test.log"
status=${PIPESTATUS[0]}
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\), Skipped: *\([0-9]*\).*/tests: \2 passed, \1 failed, \3 skipped/p' "$dir/test.log"
exit "$status"
