#!/usr/bin/env bash
# Builds the project and serves it through Apache httpd + mod_mono on 127.0.0.1.
#   ./site.sh start [PORT]   build, then serve http://127.0.0.1:PORT/ (default 8080)
#   ./site.sh stop [PORT]    stop the site started on PORT
set -e
root=$(cd "$(dirname "$0")" && pwd)
port=${2:-8080}
run="$root/.run/$port"
case "$1" in
start)
  dotnet build "$root/RadControls.csproj" -nologo -v q
  # The servers outlive this script: they must not keep any file it was handed open (a lock).
  exec 3>&- 4>&- 5>&- 6>&- 7>&- 8>&- 9>&-
  mkdir -p "$run"
  chmod 755 "$run"
  MONO_IOMAP=all nohup mod-mono-server4 --applications "/:$root" --address 127.0.0.1 --port $((port + 1000)) --nonstop >"$run/mono.log" 2>&1 &
  echo $! >"$run/mono.pid"
  cat >"$run/httpd.conf" <<CONF
ServerRoot "/etc/apache2"
PidFile $run/httpd.pid
ErrorLog $run/error.log
Listen 127.0.0.1:$port
User www-data
Group www-data
LoadModule mpm_prefork_module /usr/lib/apache2/modules/mod_mpm_prefork.so
LoadModule authz_core_module /usr/lib/apache2/modules/mod_authz_core.so
LoadModule mono_module /usr/lib/apache2/modules/mod_mono.so
ServerName localhost
# Mono sends text/html without a charset; its pages are UTF-8.
AddDefaultCharset UTF-8
MonoRunXSP default False
MonoListenAddress default 127.0.0.1
MonoListenPort default $((port + 1000))
<Location />
  SetHandler mono
  Require all granted
</Location>
CONF
  apache2 -f "$run/httpd.conf" -k start
  for i in $(seq 1 60); do
    curl -s -o /dev/null "http://127.0.0.1:$port/web.config" && break
    sleep 1
  done
  echo "Serving http://127.0.0.1:$port/ (stop: ./site.sh stop $port)"
  ;;
stop)
  [ -f "$run/httpd.pid" ] && kill "$(cat "$run/httpd.pid")" 2>/dev/null || true
  [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")" 2>/dev/null || true
  rm -f "$run/httpd.pid" "$run/mono.pid"
  ;;
*)
  echo "usage: $0 start|stop [PORT]" >&2
  exit 2
  ;;
esac
