#!/bin/sh
# Starts the stand-in application server (stubs/AppServer: app SOAP, auth, DB-cache and file
# services) in the background: fastcgi-mono-server4 on 127.0.0.1:9001 behind nginx on
# 127.0.0.1:8081, with pid, log and temp files in <repo>/.run/appserver. Waits until it answers
# and prints its URL.   Stop it with:  stubs/AppServer/start.sh stop
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
REPO=$(cd "$HERE/../.." && pwd)
RUN="$REPO/.run/appserver"
URL="http://127.0.0.1:8081"
SOAP_PATH="/WelleLia/Server/API/Soap"

stop() {
    for name in nginx fastcgi; do
        if [ -f "$RUN/$name.pid" ]; then
            pid=$(cat "$RUN/$name.pid")
            kill "$pid" 2>/dev/null || true
            i=0
            while kill -0 "$pid" 2>/dev/null && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
            kill -9 "$pid" 2>/dev/null || true
            rm -f "$RUN/$name.pid"
        fi
    done
}

answers() {
    code=$(curl -s -o /dev/null -w '%{http_code}' -X POST -H 'Content-Type: text/xml; charset=utf-8' \
        -H 'SOAPAction: "#GetServerVersion"' \
        --data '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body><GetServerVersion xmlns="urn:http://www.torlatix.com/WelleLia" /></soap:Body></soap:Envelope>' \
        "$URL$SOAP_PATH" 2>/dev/null || true)
    [ "$code" = 200 ]
}

if [ "$1" = stop ]; then
    stop
    exit 0
fi

stop
[ -f "$HERE/bin/AppServer.dll" ] || dotnet build "$HERE/AppServer.csproj" -nologo -v q
mkdir -p "$RUN/tmp"
rm -f "$RUN/appserver.log"

cat > "$RUN/nginx.conf" <<EOF
user $(id -un);
daemon off;
worker_processes 1;
pid $RUN/nginx.master.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/tmp/body;
    fastcgi_temp_path $RUN/tmp/fastcgi;
    proxy_temp_path $RUN/tmp/proxy;
    uwsgi_temp_path $RUN/tmp/uwsgi;
    scgi_temp_path $RUN/tmp/scgi;
    client_max_body_size 100m;
    server {
        listen 127.0.0.1:8081;
        root $HERE;
        location / {
            fastcgi_pass 127.0.0.1:9001;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
EOF

APPSERVER_LOG_DIR="$RUN" nohup fastcgi-mono-server4 "/applications=/:$HERE" /socket=tcp:127.0.0.1:9001 \
    "/logfile=$RUN/fastcgi.log" /loglevels=Standard > "$RUN/fastcgi.out" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nohup nginx -c "$RUN/nginx.conf" -p "$RUN" > "$RUN/nginx.out" 2>&1 &
echo $! > "$RUN/nginx.pid"

i=0
until answers; do
    i=$((i + 1))
    if [ $i -ge 240 ] || grep -q "Loading the seed failed" "$RUN/appserver.log" 2>/dev/null || ! kill -0 "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || ! kill -0 "$(cat "$RUN/nginx.pid")" 2>/dev/null; then
        echo "The stand-in application server did not start; see $RUN" >&2
        tail -n 5 "$RUN/appserver.log" "$RUN/fastcgi.out" >&2 2>/dev/null || true
        stop
        exit 1
    fi
    sleep 0.5
done
echo "Stand-in application server: $URL$SOAP_PATH (logs in $RUN)"
