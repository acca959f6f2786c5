#!/bin/sh
# Installs what PridaRia needs from Debian's packages, starts MariaDB and loads db/schema.sql into a
# new pridaria database, reached by the user pridaria (password pridaria).
set -e
cd "$(dirname "$0")"
dpkg -s mono-devel libgdiplus mariadb-server >/dev/null 2>&1 ||
    { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus mariadb-server; }
service mariadb start
mysql -uroot -e "DROP DATABASE IF EXISTS pridaria; CREATE DATABASE pridaria;
    CREATE USER IF NOT EXISTS pridaria@localhost IDENTIFIED BY 'pridaria';
    GRANT ALL ON pridaria.* TO pridaria@localhost;"
mysql -uroot pridaria < schema.sql
