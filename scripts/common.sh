# Shared steps of start.sh and test.sh: install, build, database, and serving a site folder.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN="$ROOT/.run"
export MONO_IOMAP=all

ensure_packages() {
  if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null || ! command -v mono >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light
  fi
}

build() {
  dotnet build "$ROOT/src/Fenroto.Logistics.Customer.Web.csproj" -nologo -v q
}

start_postgres() {
  pg_ctlcluster 15 main start 2>/dev/null || true
  for i in $(seq 1 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
  su postgres -c "psql -qAtc \"select 1 from pg_roles where rolname='logistics'\"" | grep -q 1 \
    || su postgres -c "psql -qc \"CREATE ROLE logistics LOGIN PASSWORD 'logistics'\""
}

# create_db NAME [fresh]: creates the database from db/ when it does not exist (or always, with fresh).
create_db() {
  local name=$1
  if [ "$2" = fresh ]; then su postgres -c "dropdb --if-exists $name"; fi
  if ! su postgres -c "psql -qAtc \"select 1 from pg_database where datname='$name'\"" | grep -q 1; then
    su postgres -c "createdb -O logistics -E UTF8 -T template0 $name"
    for f in schema seed; do
      PGPASSWORD=logistics psql -h 127.0.0.1 -U logistics -d "$name" -v ON_ERROR_STOP=1 -q -f "$ROOT/db/$f.sql" >/dev/null
    done
  fi
}

# serve SITE_DIR PORT: fastcgi-mono-server4 on PORT+1000 behind nginx on PORT, state under .run/PORT.
# The stand-in of the carrier ヤマト運輸's parcel inquiry (stubs/YamatoTracking) is served at /stubs/yamato/.
serve() {
  local site=$1 port=$2 state="$RUN/$2"
  mkdir -p "$state/tmp"
  cat > "$state/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $state/nginx.pid;
error_log $state/nginx-error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $state/access.log;
  client_body_temp_path $state/tmp/body;
  fastcgi_temp_path $state/tmp/fastcgi;
  proxy_temp_path $state/tmp/proxy;
  uwsgi_temp_path $state/tmp/uwsgi;
  scgi_temp_path $state/tmp/scgi;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location ~* \.(css|js|svg|png|gif|jpg|ico)$ {
      try_files \$uri =404;
    }
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1000));
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
  fastcgi-mono-server4 /applications=/:"$site",/stubs/yamato:"$ROOT/stubs/YamatoTracking" /socket=tcp:127.0.0.1:$((port + 1000)) >"$state/fastcgi.log" 2>&1 &
  echo $! > "$state/fastcgi.pid"
  nginx -c "$state/nginx.conf" >"$state/nginx.log" 2>&1 &
  echo $! > "$state/nginx.pid.main"
  for i in $(seq 1 60); do
    case $(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/Login.aspx") in 000|502|504) ;; *) return 0 ;; esac
    sleep 1
  done
  echo "site on port $port did not answer" >&2
  return 1
}

stop_serving() {
  local state="$RUN/$1"
  for f in "$state/nginx.pid.main" "$state/fastcgi.pid"; do
    [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null
  done
  return 0
}
