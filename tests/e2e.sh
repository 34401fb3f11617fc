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
page=$url/_layouts/CyviVel/ContributeNewPage.aspx
form=$(curl -sf -m 60 "$page")
hidden() { sed -n "s/.*name=\"$1\" id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$form"; }
contribute() { # contribute TITLE [CURL ARGUMENTS]: posts the form with its view state
    local title=$1
    shift
    curl -s -m 60 -w 'status=%{http_code}' --form-string "__VIEWSTATE=$(hidden __VIEWSTATE)" --form-string "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" \
        --form-string "txtTitle=$title" --form-string "txtUrl=http://127.0.0.1/$title" --form-string "txtShortDescription=About $title" --form-string "btnSubmit=Submit" "$@" "$page"
}
picture=$root/.site/e2e-$port.jpg
head -c 2048 /dev/urandom > "$picture"
check "a post with a picture is saved" 'status=302' "$(contribute Launch -F "_imageUpload=@$picture;filename=photo.jpg")"
check "a post without a picture is saved" 'status=302' "$(contribute Agenda)"
refused=$(contribute '')
check "an empty title is refused" 'status=200' "$refused"
check "rfvTitle shows its message" '<span id="rfvTitle" style="color:Red;">Please enter the title.</span>' "$refused"
home=$(curl -sf -m 60 "$url/")
check "the home page shows the item with its picture" "<img src=\"$url/Lists/JALVOTRAPictures/Slider Images/Launch1.jpg\" alt=\"Launch\" />" "$home"
check "the home page shows the item without a picture" '<h3>Agenda</h3>' "$home"
check "the refused post added nothing" 2 "$(grep -c 'class="slide"' <<< "$home")"
check "the picture's URL serves the posted bytes" same "$(curl -sf -m 60 "$url/Lists/JALVOTRAPictures/Slider%20Images/Launch1.jpg" | cmp -s - "$picture" && echo same)"
echo "e2e: $passed passed, 0 failed"
