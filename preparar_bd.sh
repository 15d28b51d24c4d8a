#!/usr/bin/env bash
# Deja lista la base PostgreSQL de WebFront en esta máquina (como root): instala PostgreSQL con
# apt-get solo si falta, arranca el cluster 15/main, crea el usuario y la base webfront y carga
# src/Esquema.sql. Se puede correr otra vez: lo que ya existe se deja como está.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v pg_ctlcluster >/dev/null || [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql-15
fi
[ -d /etc/postgresql/15/main ] || pg_createcluster 15 main
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start

runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q <<'SQL'
SELECT 'CREATE ROLE webfront LOGIN PASSWORD ''webfront''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'webfront')\gexec
SELECT 'CREATE DATABASE webfront OWNER webfront' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'webfront')\gexec
SQL
PGPASSWORD=webfront PGOPTIONS="-c client_min_messages=warning" psql -v ON_ERROR_STOP=1 -q -h localhost -U webfront -d webfront -f src/Esquema.sql
echo "Base webfront lista: Host=localhost;Port=5432;Username=webfront;Password=webfront;Database=webfront"
