#!/usr/bin/env bash
# Serves the MileTro API (009_MileTroFramework: Global.asax, Web.config, its build) on a loopback port:
# Mono's fastcgi-mono-server4 runs the ASP.NET site, Debian's nginx is its HTTP front.
#   scripts/serve-api.sh start   build, then serve on http://localhost:${API_PORT:-8080}/DesktopModules/MileTro/API/
#   scripts/serve-api.sh stop
# The site is put together in ${API_RUN:-/tmp/miletro-api} (site/, logs, pids); API_BIN names another build folder.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PORT="${API_PORT:-8080}"
FCGI_PORT="${API_FCGI_PORT:-$((PORT + 1))}"
RUN="${API_RUN:-/tmp/miletro-api}"
SITE="$RUN/site"

stop() {
  for p in nginx fastcgi; do
    if [ -f "$RUN/$p.pid" ]; then kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; rm -f "$RUN/$p.pid"; fi
  done
}

start() {
  stop
  local bin="${API_BIN:-}"
  if [ -z "$bin" ]; then
    dotnet build "$ROOT/009_MileTroFramework/MileTro.Framework.csproj" -nologo -v:q -clp:ErrorsOnly
    bin="$ROOT/009_MileTroFramework/bin/Debug/net48"
  fi
  mkdir -p "$SITE/bin" "$SITE/App_Data" "$RUN/tmp"
  cp -r "$bin/." "$SITE/bin/"
  cp "$ROOT/009_MileTroFramework/Global.asax" "$SITE/"
  sed "s#http://localhost:8080#http://localhost:$PORT#g" "$ROOT/009_MileTroFramework/Web.config" > "$SITE/Web.config"
  chmod 1777 "$RUN/tmp"

  (cd "$SITE" || exit 1; MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
      /logfile="$RUN/fastcgi.log" /loglevels=Standard > "$RUN/fastcgi.out" 2>&1 & echo $! > "$RUN/fastcgi.pid")

  cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  proxy_temp_path $RUN/tmp/proxy;
  uwsgi_temp_path $RUN/tmp/uwsgi;
  scgi_temp_path $RUN/tmp/scgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$PORT;
    server_name localhost;
    root $SITE;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
  nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log"
  echo "MileTro API: http://localhost:$PORT/DesktopModules/MileTro/API/ (logs in $RUN)"
}

case "${1:-start}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: $0 [start|stop]" >&2; exit 2 ;;
esac
