#!/bin/bash
# Starts the local MariaDB in the background when it is not running (127.0.0.1,
# lower_case_table_names=1) and makes the account the program and the tests use:
# photodb / photodb, all privileges, from 127.0.0.1 and localhost.
# Runs as root; safe to run again.
set -e

CNF=/etc/mysql/mariadb.conf.d/99-photodb.cnf
LOG=/var/log/mysql/photodb-mariadbd.log

if [ ! -f "$CNF" ]; then
	printf '[mysqld]\nbind-address = 127.0.0.1\nlower_case_table_names = 1\n' > "$CNF"
fi

up() {
	mariadb-admin --protocol=socket -uroot ping >/dev/null 2>&1
}

start() {
	mkdir -p /run/mysqld /var/log/mysql
	chown mysql:mysql /run/mysqld /var/log/mysql
	if [ ! -d /var/lib/mysql/mysql ]; then
		mariadb-install-db --user=mysql --datadir=/var/lib/mysql >"$LOG" 2>&1
	fi
	setsid nohup mariadbd --user=mysql >>"$LOG" 2>&1 < /dev/null &
	for i in $(seq 1 60); do
		up && return 0
		sleep 0.5
	done
	echo "mariadb.sh: MariaDB did not answer; see $LOG" >&2
	exit 1
}

if ! up; then
	start
elif [ "$(mariadb --protocol=socket -uroot -N -e 'select @@lower_case_table_names')" != "1" ]; then
	# running without the setting: restart it with the config above
	mariadb-admin --protocol=socket -uroot shutdown
	start
fi

mariadb --protocol=socket -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'photodb'@'127.0.0.1' IDENTIFIED BY 'photodb';
CREATE USER IF NOT EXISTS 'photodb'@'localhost' IDENTIFIED BY 'photodb';
ALTER USER 'photodb'@'127.0.0.1' IDENTIFIED BY 'photodb';
ALTER USER 'photodb'@'localhost' IDENTIFIED BY 'photodb';
GRANT ALL PRIVILEGES ON *.* TO 'photodb'@'127.0.0.1';
GRANT ALL PRIVILEGES ON *.* TO 'photodb'@'localhost';
SET GLOBAL max_connections = 1000;
SQL
