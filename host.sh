# Hosting on Mono, shared by run.sh (the site) and stubs/AppServer/start.sh (the stand-in server); sourced, POSIX sh.
# host_start RUN_DIR SITE_DIR PORT FASTCGI_PORT [fastcgi options...]: nginx on 127.0.0.1:PORT passes every request to
# fastcgi-mono-server4 on 127.0.0.1:FASTCGI_PORT serving SITE_DIR; conf, pids, logs and temp files go to RUN_DIR.
host_start() {
    run=$1 dir=$2 port=$3 fcgi=$4
    shift 4
    mkdir -p "$run/tmp"
    cat > "$run/nginx.conf" <<EOF2
user $(id -un);
daemon off;
worker_processes 1;
pid $run/nginx.master.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/tmp/body;
    fastcgi_temp_path $run/tmp/fastcgi;
    proxy_temp_path $run/tmp/proxy;
    uwsgi_temp_path $run/tmp/uwsgi;
    scgi_temp_path $run/tmp/scgi;
    client_max_body_size 100m;
    server {
        listen 127.0.0.1:$port;
        root $dir;
        location / {
            fastcgi_pass 127.0.0.1:$fcgi;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
EOF2
    nohup fastcgi-mono-server4 "/applications=/:$dir" "/socket=tcp:127.0.0.1:$fcgi" "$@" > "$run/fastcgi.out" 2>&1 &
    echo $! > "$run/fastcgi.pid"
    nohup nginx -c "$run/nginx.conf" -p "$run" > "$run/nginx.out" 2>&1 &
    echo $! > "$run/nginx.pid"
}

# host_running RUN_DIR: both processes that host_start started are alive.
host_running() {
    kill -0 "$(cat "$1/fastcgi.pid")" 2>/dev/null && kill -0 "$(cat "$1/nginx.pid")" 2>/dev/null
}

# host_stop RUN_DIR: stops what host_start started there, by its pid files.
host_stop() {
    for name in nginx fastcgi; do
        if [ -f "$1/$name.pid" ]; then
            pid=$(cat "$1/$name.pid")
            kill "$pid" 2>/dev/null || true
            i=0
            while kill -0 "$pid" 2>/dev/null && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
            kill -9 "$pid" 2>/dev/null || true
            rm -f "$1/$name.pid"
        fi
    done
}
