#!/bin/sh
# Compila, carga la base INVENTARIO en PostgreSQL y deja el sitio en http://127.0.0.1:8080/
set -e
cd "$(dirname "$0")"
for p in Caltavan.Inv stubs/Anthem stubs/ReportViewer; do dotnet build -v q --nologo "$p"; done
pkill -f fastcgi-mono-server4 || true
nginx -s stop -c /tmp/inventario-nginx.conf 2>/dev/null || true
service postgresql start
until pg_isready -q -h 127.0.0.1; do sleep 1; done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS inventario WITH (FORCE);
DO $$ BEGIN CREATE ROLE inventario LOGIN PASSWORD 'inventario'; EXCEPTION WHEN duplicate_object THEN END $$;
CREATE DATABASE inventario OWNER inventario ENCODING 'UTF8' TEMPLATE template0;
SQL
PGPASSWORD=inventario psql -q -h 127.0.0.1 -U inventario -d inventario -v ON_ERROR_STOP=1 -f db/esquema.sql -f db/datos.sql
setsid fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/inventario-mono.log 2>&1 &
cat > /tmp/inventario-nginx.conf <<CONF
pid /tmp/inventario-nginx.pid;
error_log /tmp/inventario-nginx.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $PWD/src;
    location = / { return 302 /Login.aspx; }
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c /tmp/inventario-nginx.conf
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Login.aspx && echo "Sitio en http://127.0.0.1:8080/Login.aspx" && exit 0; sleep 2; done
echo "El sitio no responde; ver /tmp/inventario-mono.log" >&2; exit 1
