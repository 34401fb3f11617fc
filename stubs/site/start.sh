#!/usr/bin/env bash
# Host example, not SharePoint: builds CyviVel, lays out a web root as a SharePoint deployment would
# and serves it on http://127.0.0.1:$PORT/ (8080 by default) with fastcgi-mono-server4 behind nginx,
# both on loopback, until stopped. The web root and the logs go to .site/$PORT/.
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
port=${PORT:-8080}
run=$root/.site/$port
www=$run/www
dotnet build "$root/src/CyviVel.csproj" -nologo -v q
rm -rf "$run"
mkdir -p "$www/bin" "$www/_CONTROLTEMPLATES/CyviVel/NewsSliderWebPart" "$www/_layouts"
cp "$root"/src/bin/Debug/net48/{CyviVel,Microsoft.SharePoint}.dll "$www/bin/"
cp "$root/src/NewsSliderWebPart/NewsSliderWebPartUserControl.ascx" "$www/_CONTROLTEMPLATES/CyviVel/NewsSliderWebPart/"
cp -r "$root/src/Layouts/CyviVel" "$www/_layouts/"
cp "$root"/stubs/site/{Global.asax,default.aspx} "$www/"
cat > "$run/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $run/nginx.pid;
events {}
http {
    access_log $run/access.log;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    client_max_body_size 4m;
    server {
        listen 127.0.0.1:$port;
        root $www;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:$run/fastcgi.sock;
        }
    }
}
CONF
CYVIVEL_FEATURE=$root/src/Features/JALVOTRADemo fastcgi-mono-server4 --applications=/:"$www" --socket=unix:"$run/fastcgi.sock" > "$run/fastcgi.log" 2>&1 &
fastcgi=$!
nginx -c "$run/nginx.conf" -e "$run/error.log" &
web=$!
trap 'kill $web $fastcgi 2> /dev/null; wait' EXIT
trap 'exit 0' INT TERM
echo "CyviVel serves http://127.0.0.1:$port/"
wait -n
