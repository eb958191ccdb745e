#!/usr/bin/env bash
# Starts the stand-in for SQL Server (Program.cs beside this file) over PostgreSQL: starts the
# PostgreSQL cluster if it is down (creating it if there is none), creates the login role of
# src/Caratula/DataAccessConfig.ini and the database alpha2000 with the schema
# src/Caratula/Datos/Alpha2000.sql if they are missing, then builds and starts the stand-in in the
# background and waits until 127.0.0.1:1433 answers. Safe to run twice.
set -euo pipefail
cd "$(dirname "$0")"
raiz=../..

cadena=$(sed -n 's/^ConnectionString=//p' "$raiz/src/Caratula/DataAccessConfig.ini" | head -n 1 | tr -d '\r')
usuario=$(tr ';' '\n' <<<"$cadena" | sed -n 's/^ *User Id *= *//Ip')
export PGPASSWORD=$(tr ';' '\n' <<<"$cadena" | sed -n 's/^ *Password *= *//Ip')

version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$version *main " || pg_createcluster "$version" main
pg_lsclusters -h | grep -q "^$version *main .*online" || pg_ctlcluster "$version" main start

como_postgres() { runuser -u postgres -- "$@"; }
como_postgres psql -qAtc "SELECT 1 FROM pg_roles WHERE rolname = '$usuario'" | grep -q 1 \
  || como_postgres psql -qc "CREATE ROLE $usuario LOGIN PASSWORD '$PGPASSWORD'"
como_postgres psql -qAtc "SELECT 1 FROM pg_database WHERE datname = 'alpha2000'" | grep -q 1 \
  || como_postgres createdb -O "$usuario" alpha2000
if [ -z "$(psql -h 127.0.0.1 -U "$usuario" -d alpha2000 -qAtc "SELECT to_regclass('dbo.caratula')")" ]; then
  psql -h 127.0.0.1 -U "$usuario" -d alpha2000 -v ON_ERROR_STOP=1 -q \
    -c "CREATE SCHEMA IF NOT EXISTS dbo" -f "$raiz/src/Caratula/Datos/Alpha2000.sql"
fi

responde() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
if ! responde; then
  dotnet build -c Release -nologo -v q SqlServer.csproj
  setsid nohup dotnet bin/Release/net10.0/SqlServer.dll </dev/null >bin/SqlServer.log 2>&1 &
  for _ in $(seq 120); do responde && break; sleep 0.5; done
fi
responde && echo "SQL Server stand-in listening on 127.0.0.1:1433"
