#!/usr/bin/env bash
# End to end: starts the site with the README's start command on a free loopback port, drives it
# with curl as a user would, and stops what it started by its PID.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
url=http://127.0.0.1:$port
mkdir -p "$root/.site"
PORT=$port bash "$root/stubs/site/start.sh" > "$root/.site/e2e-$port.log" 2>&1 &
site=$!
trap 'kill $site; wait $site' EXIT
for i in $(seq 120); do curl -sf -m 60 -o /dev/null "$url/" && break; sleep 1; done
passed=0
check() { # check NAME PATTERN TEXT
    grep -qF -- "$2" <<< "$3" || { echo "e2e: $1 failed; see .site/e2e-$port.log"; echo "e2e: $passed passed, 1 failed"; exit 1; }
    passed=$((passed + 1))
}
home=$(curl -sf -m 60 "$url/")
check "the slider renders" '<div class="slider">' "$home"
check "InsertLink leads to the contribute page" 'id="Slider_ctl00_InsertLink" href="_layouts/CyviVel/ContributeNewPage.aspx"' "$home"
echo "e2e: $passed passed, 0 failed"
