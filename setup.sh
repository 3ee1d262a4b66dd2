#!/usr/bin/env bash
# Installs what the program needs on a new machine and starts its two database servers on
# loopback: MariaDB (the program's SQL database, reached through the SQL Server stand-in) and
# PostgreSQL (the accounting package stand-in's books). Idempotent; used by .ci/run and start.sh.
# With FRESH=1 (as .ci/run does) both databases are dropped first and made anew.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v mariadbd >/dev/null || need+=(mariadb-server)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# MariaDB on 127.0.0.1:3306
if ! mariadb-admin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
  (mariadbd --user=mysql --bind-address=127.0.0.1 --port=3306 >/tmp/mariadb.log 2>&1 &)
  for i in $(seq 1 60); do mariadb-admin ping --silent 2>/dev/null && break; sleep 1; done
fi
[ "${FRESH:-}" = 1 ] && mariadb -e "DROP DATABASE IF EXISTS NewDataSQL"
mariadb -e "CREATE DATABASE IF NOT EXISTS NewDataSQL;
  CREATE USER IF NOT EXISTS 'norlano'@'127.0.0.1' IDENTIFIED BY 'norlano';
  CREATE USER IF NOT EXISTS 'norlano'@'localhost' IDENTIFIED BY 'norlano';
  GRANT ALL ON NewDataSQL.* TO 'norlano'@'127.0.0.1'; GRANT ALL ON NewDataSQL.* TO 'norlano'@'localhost';
  GRANT ALL ON NewDataSQL_test.* TO 'norlano'@'127.0.0.1'; GRANT ALL ON NewDataSQL_test.* TO 'norlano'@'localhost';"
for f in src/Database/*.sql; do
  [ -e "$f" ] && mariadb NewDataSQL < "$f"
done

# PostgreSQL on 127.0.0.1:5432
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
pgdata=/var/lib/postgresql/norlano
if ! su postgres -c "$pgbin/pg_isready -h 127.0.0.1 -p 5432 -q"; then
  if [ ! -f "$pgdata/PG_VERSION" ]; then
    mkdir -p "$pgdata" && chown postgres:postgres "$pgdata"
    su postgres -c "$pgbin/initdb -D $pgdata -A md5 --username=postgres --pwfile=<(echo postgres)" >/dev/null
  fi
  su postgres -c "$pgbin/pg_ctl -D $pgdata -o '-c listen_addresses=127.0.0.1 -p 5432 -k /tmp' -l /tmp/postgres.log -w start" >/dev/null
fi
export PGPASSWORD=postgres
psql -h 127.0.0.1 -U postgres -tAc "SELECT 1 FROM pg_roles WHERE rolname='norlano'" | grep -q 1 \
  || psql -h 127.0.0.1 -U postgres -qc "CREATE ROLE norlano LOGIN PASSWORD 'norlano'"
[ "${FRESH:-}" = 1 ] && psql -h 127.0.0.1 -U postgres -qc "DROP DATABASE IF EXISTS bookset WITH (FORCE)"
psql -h 127.0.0.1 -U postgres -tAc "SELECT 1 FROM pg_database WHERE datname='bookset'" | grep -q 1 \
  || psql -h 127.0.0.1 -U postgres -qc "CREATE DATABASE bookset OWNER norlano"
