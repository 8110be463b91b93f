#!/bin/bash
# Installs what is missing, builds the site, starts PostgreSQL (with the site's role, database and tables),
# fastcgi-mono-server4 and nginx, and returns once http://127.0.0.1:8080/ answers.
set -e
cd "$(dirname "$0")"
packages="mono-complete mono-fastcgi-server4 nginx-light postgresql libmono-microsoft-web-infrastructure1.0-cil"
if ! dpkg -s $packages > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
dotnet build src

version=$(ls /etc/postgresql)
pg_ctlcluster $version main status > /dev/null || pg_ctlcluster $version main start
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'myprojectv2'\"" | grep -q 1; then
    su postgres -c "psql -c \"CREATE ROLE myprojectv2 LOGIN PASSWORD 'myprojectv2'\""
    su postgres -c "createdb -O myprojectv2 myprojectv2"
fi
PGOPTIONS=--client-min-messages=warning PGPASSWORD=myprojectv2 psql -q -h 127.0.0.1 -U myprojectv2 -d myprojectv2 -f src/schema.sql

for old in "/applications=/:$PWD/src" "nginx -p $PWD/"; do
    pkill -f "$old" && while pgrep -f "$old" > /dev/null; do sleep 1; done
done
setsid fastcgi-mono-server4 /applications=/:$PWD/src /socket=tcp:127.0.0.1:9000 > /tmp/myprojectv2-mono.log 2>&1 < /dev/null &
sleep 1
nginx -p $PWD/ -c nginx.conf 2>> /tmp/myprojectv2-nginx.log
for i in $(seq 60); do
    curl -sf -o /dev/null http://127.0.0.1:8080/ && echo "Serving http://127.0.0.1:8080/" && exit 0
    sleep 2
done
echo "The site did not answer; see /tmp/myprojectv2-mono.log" >&2
exit 1
