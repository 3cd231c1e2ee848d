#!/bin/bash
# Starts MariaDB with the program's settings and loads the schema (creates what is missing,
# keeps the data that is there).
set -e
cd "$(dirname "$0")"
cp allafen.cnf /etc/mysql/mariadb.conf.d/99-allafen.cnf
if ! mysqladmin ping --silent 2>/dev/null || [ "$(mysql -N -e 'SELECT @@sql_mode')" != "" ]; then
    service mariadb restart > /dev/null
fi
mysql < allafen.sql
