#!/usr/bin/env bash
# Serves the site at http://127.0.0.1:8080/ until stopped; "./run.sh test" runs the tests against it.
set -e
cd "$(dirname "$0")"
for package in mono-complete mono-fastcgi-server4 nginx-light; do
    dpkg -s $package >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
dotnet build src
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf -g 'daemon off;' &
for port in 9000 8080; do
    until (echo >/dev/tcp/127.0.0.1/$port) 2>/dev/null; do sleep 1; done
done
if [ "$1" = test ]; then
    dotnet test tests
else
    echo "Serving http://127.0.0.1:8080/ (Ctrl-C stops)"
    wait
fi
