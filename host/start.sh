#!/usr/bin/env bash
# Installs what is missing, builds the site, sets up the database and serves the site on
# http://127.0.0.1:$PORT/ (default 8080) until stopped: mono-fastcgi-server4 behind nginx.
set -e
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1000))}
bash host/install.sh
dotnet build Survey.csproj -nologo -v q
bash db/setup.sh
run=$(mktemp -d)
sed -e "s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|; s|@ROOT@|$PWD/site|; s|@RUN@|$run|" \
    host/nginx.conf > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$PWD/site" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" &
nginx -c "$run/nginx.conf" &
echo "Serving http://127.0.0.1:$PORT/Default.aspx until stopped"
wait
