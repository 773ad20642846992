#!/usr/bin/env bash
# Builds, sets up the database, starts the site on a test port, runs the tests against it, stops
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
SITE_URL="http://127.0.0.1:$PORT/" dotnet test tests/SiteTests
status=$?
[ $status = 0 ] || cat "$log"
kill -- -$site 2>/dev/null
exit $status
