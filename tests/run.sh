#!/usr/bin/env bash
# Builds, sets up the database, starts the site on a test port, checks it against the tests, stops
# the site, and exits with the tests' status.
cd "$(dirname "$0")/.."
export PORT=${TEST_PORT:-8090}
log=$(mktemp)
setsid bash host/start.sh > "$log" 2>&1 &
site=$!
for _ in $(seq 150); do
    curl -sf -o /dev/null "http://127.0.0.1:$PORT/Default.aspx" && break
    kill -0 $site 2>/dev/null || break
    sleep 2
done
curl -sf "http://127.0.0.1:$PORT/Default.aspx" | grep -q 'href="Login.aspx"'
status=$?
[ $status = 0 ] && echo "1 passed, 0 failed" || { cat "$log"; echo "0 passed, 1 failed"; }
kill -- -$site 2>/dev/null
exit $status
