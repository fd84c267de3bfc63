#!/usr/bin/env bash
# Makes this machine ready to build, test and start the workbench, whatever it already has:
# Debian's packages, MariaDB running with the databases and the schema, the serial shim, the build.
set -euo pipefail
cd "$(dirname "$0")/.."

packages=(mono-complete xvfb xauth libgdiplus mariadb-server gcc python3 fonts-wqy-microhei)
missing=()
for p in "${packages[@]}"; do
    dpkg-query -W -f '${Status}' "$p" 2>/dev/null | grep -q "ok installed" || missing+=("$p")
done
if ((${#missing[@]})); then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

# MariaDB: the program's database and the tests' own, one user for both, the schema in each.
mariadb -e "select 1" >/dev/null 2>&1 || service mariadb start >/dev/null
for db in symerix symerix_test; do
    mariadb -e "CREATE DATABASE IF NOT EXISTS $db DEFAULT CHARACTER SET utf8mb4;
        CREATE USER IF NOT EXISTS 'symerix'@'localhost' IDENTIFIED BY 'symerix';
        GRANT ALL ON $db.* TO 'symerix'@'localhost';"
    mariadb "$db" < src/Symerix/Net/Database/schema.sql
done

gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build -c Release -nologo -v q src/Symerix/Net/Symerix.Net.csproj
