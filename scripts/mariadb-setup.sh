#!/usr/bin/env bash
# Configures and starts MariaDB on this machine for the API (database MileTro, user miletro on localhost),
# and drops the tests' database MileTroTest, which the tests create anew from the model.
set -euo pipefail
cat > /etc/mysql/mariadb.conf.d/99-miletro.cnf <<'CNF'
[mysqld]
old_mode=NO_NULL_COLLATION_IDS
bind-address=127.0.0.1
CNF
if ! mysqladmin ping --silent 2>/dev/null; then
  service mariadb start > /dev/null || service mysql start > /dev/null
fi
for i in $(seq 1 30); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
mysql -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'miletro'@'localhost' IDENTIFIED BY 'miletro';
CREATE USER IF NOT EXISTS 'miletro'@'127.0.0.1' IDENTIFIED BY 'miletro';
GRANT ALL PRIVILEGES ON *.* TO 'miletro'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'miletro'@'127.0.0.1';
FLUSH PRIVILEGES;
DROP DATABASE IF EXISTS MileTroTest;
SQL
