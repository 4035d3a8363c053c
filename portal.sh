#!/bin/bash
# Starts or stops the portal (http://127.0.0.1:8088/) and the license-service stand-in
# (http://127.0.0.1:8089/), each served by fastcgi-mono-server4 behind nginx on 127.0.0.1.
# Usage: ./portal.sh start | stop      (build first: dotnet build src/LicensingPortal)
cd "$(dirname "$0")"
top=$PWD
run=$top/.run

site() # name, application root, nginx port, fastcgi port
{
    for try in $(seq 1 30); do
        # a port that was just given up can stay taken for a moment: try again while the server stops at once.
        MONO_IOMAP=all fastcgi-mono-server4 --applications=/:$2 --socket=tcp:127.0.0.1:$4 > $run/$1.log 2>&1 &
        echo $! > $run/$1.pid
        sleep 2
        kill -0 $! 2> /dev/null && break
    done
    echo "server { listen 127.0.0.1:$3; location / { root $2; fastcgi_pass 127.0.0.1:$4;"
    echo "  include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO \"\"; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; } }"
}

case "$1" in
start)
    "$0" stop
    mkdir -p $run
    {
        echo "pid $run/nginx.pid; error_log $run/nginx.log; events { }"
        echo "http { access_log off; client_max_body_size 10m; client_body_buffer_size 10m; client_body_temp_path $run/body;"
        echo "fastcgi_temp_path $run/fastcgi; proxy_temp_path $run/proxy; uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;"
        site portal $top/src/LicensingPortal 8088 9088
        site service $top/stubs/LicenseService 8089 9089
        echo "}"
    } > $run/nginx.conf
    nginx -c $run/nginx.conf || exit 1
    for i in $(seq 1 120); do
        curl -sf -o /dev/null --max-time 60 http://127.0.0.1:8088/ && curl -sf -o /dev/null --max-time 60 http://127.0.0.1:8089/LicenseService.asmx && exit 0
        sleep 1
    done
    echo "the portal did not answer: see $run/*.log" >&2
    exit 1
    ;;
stop)
    [ -f $run/nginx.pid ] && kill $(cat $run/nginx.pid) && sleep 1
    for name in portal service; do
        if [ -f $run/$name.pid ]; then
            kill -KILL $(cat $run/$name.pid) 2> /dev/null
            while kill -0 $(cat $run/$name.pid) 2> /dev/null; do sleep 0.2; done
        fi
    done
    rm -f $run/*.pid
    exit 0
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
