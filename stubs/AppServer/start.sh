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

. "$REPO/host.sh"
stop() { host_stop "$RUN"; }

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
rm -f "$RUN/appserver.log"
export APPSERVER_LOG_DIR="$RUN"
host_start "$RUN" "$HERE" 8081 9001 "/logfile=$RUN/fastcgi.log" /loglevels=Standard

i=0
until answers; do
    i=$((i + 1))
    if [ $i -ge 240 ] || grep -q "Loading the seed failed" "$RUN/appserver.log" 2>/dev/null || ! host_running "$RUN"; then
        echo "The stand-in application server did not start; see $RUN" >&2
        tail -n 5 "$RUN/appserver.log" "$RUN/fastcgi.out" >&2 2>/dev/null || true
        stop
        exit 1
    fi
    sleep 0.5
done
echo "Stand-in application server: $URL$SOAP_PATH (logs in $RUN)"
