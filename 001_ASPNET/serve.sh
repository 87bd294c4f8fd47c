#!/usr/bin/env bash
# Serves the site folder src/ at http://127.0.0.1:$PORT/_Default.aspx (PORT defaults to 8080):
# nginx in front, fastcgi-mono-server4 on PORT+1 behind it. Both run until this script is stopped.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${PORT:-8080}
fcgi=$((port + 1))
run=$(mktemp -d)
chmod 755 "$run"
sed -e "s|@PORT@|$port|; s|@FCGI@|$fcgi|; s|@ROOT@|$here/src|; s|@RUN@|$run|" "$here/nginx.conf" > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
fastcgi-mono-server4 /applications=/:"$here/src" /socket=tcp:127.0.0.1:$fcgi &
nginx -c "$run/nginx.conf" -g "daemon off;" &
echo "Serving http://127.0.0.1:$port/_Default.aspx"
wait -n
