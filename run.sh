#!/usr/bin/env bash
# One entry point: ./run.sh test | start | stop  (see README.md)
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

ROOT=$PWD
SITE_DIR=$ROOT/005_TorlatixWelleLiaVerification
RUN=$ROOT/.run/site
SITE_URL=http://127.0.0.1:8080/

build() { dotnet build WelleLia.sln -v q -nologo "$@"; }

. ./host.sh

# The site: nginx on 127.0.0.1:8080 passing every request to fastcgi-mono-server4 on 127.0.0.1:9000.
site_start() {
  host_start "$RUN" "$SITE_DIR" 8080 9000
  # The first request starts the application and compiles its pages.
  for _ in $(seq 1 120); do
    if [ "$(curl -s -o /dev/null -m 30 -w '%{http_code}' "${SITE_URL}Server/HealthCheck")" = 200 ]; then
      echo "site: $SITE_URL"
      return 0
    fi
    sleep 1
  done
  echo "site did not answer at $SITE_URL (logs in $RUN)" >&2
  return 1
}

site_stop() { host_stop "$RUN"; }

standin() { [ -x stubs/AppServer/start.sh ] && stubs/AppServer/start.sh "$1"; return 0; }

stop_all() { site_stop; standin stop; }

start_all() {
  stop_all
  standin start || return 1
  site_start || { stop_all; return 1; }
}

case "${1:-}" in
  test)
    build || exit 1
    start_all || exit 1
    dotnet test tests/Torlatix.WelleLia.Tests --no-build -nologo; rc=$?
    stop_all
    exit $rc ;;
  start)
    build || exit 1
    start_all || exit 1 ;;
  stop) stop_all ;;
  *) echo "usage: ./run.sh test|start|stop"; exit 2 ;;
esac
