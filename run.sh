#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/ until stopped; "./run.sh test" runs the tests against it.
set -e
cd "$(dirname "$0")"
for package in mono-complete mono-fastcgi-server4 nginx-light postgresql; do
    dpkg -s $package >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build src
dotnet build stubs/SqlServer
service postgresql start
trap 'kill $(jobs -p) 2>/dev/null; service postgresql stop' EXIT
su postgres -c "psql -qc \"CREATE ROLE cms LOGIN PASSWORD 'cms'\"" 2>/dev/null || true
[ "$1" != test ] || su postgres -c "dropdb --if-exists EvleRioData"
if su postgres -c "createdb -O cms EvleRioData" 2>/dev/null; then
    PGPASSWORD=cms psql -qh 127.0.0.1 -U cms EvleRioData -f stubs/SqlServer/db.sql
fi
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "Host=127.0.0.1;Username=cms;Password=cms;Database=EvleRioData" &
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf -g 'daemon off;' &
for port in 1433 9000 8080; do
    until (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 1; done
done
if [ "$1" = test ]; then
    dotnet test tests
else
    echo "Serving http://127.0.0.1:8080/ (Ctrl-C stops)"
    wait
fi
