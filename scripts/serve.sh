#!/bin/bash
# Serves an ASMX site folder (its .asmx markup, Web.config and bin/) on 127.0.0.1:PORT
# with Debian's nginx-light in front of fastcgi-mono-server4. Runs until stopped.
# usage: scripts/serve.sh SITE_FOLDER PORT
set -e
site=$(cd "$1" && pwd)
port=$2
fcgi=$((port + 1000))
tmp=$(mktemp -d)
mkdir -p "$tmp/logs"
cat > "$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/logs/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $tmp/body;
    fastcgi_temp_path $tmp/fastcgi;
    proxy_temp_path $tmp/proxy;
    uwsgi_temp_path $tmp/uwsgi;
    scgi_temp_path $tmp/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi > "$tmp/logs/fastcgi.log" 2>&1 &
fcgipid=$!
nginx -c "$tmp/nginx.conf" &
nginxpid=$!
trap 'kill $fcgipid $nginxpid 2>/dev/null; wait; rm -rf "$tmp"' EXIT
trap 'exit 0' INT TERM
echo "serving $site on http://127.0.0.1:$port/ (logs in $tmp/logs)"
wait $nginxpid
