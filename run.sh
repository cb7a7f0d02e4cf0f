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

# The site: nginx on 127.0.0.1:8080 passing every request to fastcgi-mono-server4 on 127.0.0.1:9000.
site_start() {
  mkdir -p "$RUN"
  cat > "$RUN/nginx.conf" <<EOF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN; fastcgi_temp_path $RUN; proxy_temp_path $RUN; uwsgi_temp_path $RUN; scgi_temp_path $RUN;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:8080;
    root $SITE_DIR;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
EOF
  setsid fastcgi-mono-server4 /applications=/:"$SITE_DIR" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 &
  echo $! > "$RUN/fastcgi.pid"
  setsid nginx -c "$RUN/nginx.conf" > "$RUN/nginx.log" 2>&1 &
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

site_stop() {
  local f
  for f in "$RUN/nginx.pid" "$RUN/fastcgi.pid"; do
    # Each was started as the leader of its own process group.
    [ -f "$f" ] && kill -- "-$(cat "$f")" 2>/dev/null
    rm -f "$f"
  done
  return 0
}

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
