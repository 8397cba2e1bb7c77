#!/usr/bin/env bash
# Stand-in for the business server, written for this project: starts MariaDB if it is not running,
# loads database NEOE if it is missing, builds the server and starts it in the background
# (bin/run/server.log, bin/run/server.pid), then waits until its remoting port answers.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=$(sed -n 's/.*key="Port" value="\([0-9]*\)".*/\1/p' "$here/App.config")
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! mariadb -uroot -e 'SELECT 1' >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 30); do mariadb -uroot -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -uroot -e 'USE NEOE' 2>/dev/null || bash "$here/db/load.sh"

if ! up "$port"; then
  dotnet build "$here/BusinessServer.csproj" -c Release -o "$here/bin/run" -nologo -v q
  nohup mono "$here/bin/run/BusinessServer.exe" > "$here/bin/run/server.log" 2>&1 &
  echo $! > "$here/bin/run/server.pid"
fi
for i in $(seq 1 60); do
  up "$port" && { echo "business server on 127.0.0.1:$port"; exit 0; }
  sleep 1
done
echo "business server did not start:" >&2; cat "$here/bin/run/server.log" >&2; exit 1
