#!/usr/bin/env bash
# Stand-in for the business server's database, written for this project: (re)creates database NEOE
# as root over the unix socket, with the server's user and the password from ../App.config.
set -euo pipefail
cd "$(dirname "$0")"
pw=$(sed -n 's/.*Password=\([^;"]*\).*/\1/p' ../App.config | head -n 1)
sql() { mariadb -uroot --default-character-set=utf8mb4 "$@"; }
sql <<SQL
DROP DATABASE IF EXISTS NEOE;
CREATE DATABASE NEOE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE OR REPLACE USER 'neoe'@'localhost' IDENTIFIED BY '$pw';
CREATE OR REPLACE USER 'neoe'@'127.0.0.1' IDENTIFIED BY '$pw';
GRANT ALL ON NEOE.* TO 'neoe'@'localhost';
GRANT ALL ON NEOE.* TO 'neoe'@'127.0.0.1';
SQL
for f in schema procs seed; do sql NEOE < "$f.sql"; done
echo "NEOE loaded"
