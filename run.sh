#!/usr/bin/env bash
# WI42B 产品检修作业：安装所需套件、启动 PostgreSQL、建立资料库并建置。
#   bash run.sh test    建立测试资料库 mes_test，执行全部测试
#   bash run.sh start   建立资料库 mes（含试用资料，已存在则保留），在 $DISPLAY 上启动画面
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libmono-system-windows-forms4.0-cil xvfb postgresql fonts-wqy-zenhei"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $packages
fi
service postgresql start >/dev/null
until su postgres -c "pg_isready -q"; do sleep 1; done

psql_admin() { su postgres -c "psql -qAt -v ON_ERROR_STOP=1 $*"; }
[ "$(psql_admin "-c \"select 1 from pg_roles where rolname = 'mes'\"")" = 1 ] ||
  psql_admin "-c \"create role mes login password 'mes'\""
new_database() {
  [ "$(psql_admin "-c \"select 1 from pg_database where datname = '$1'\"")" = 1 ] && return 1
  psql_admin "-c \"create database $1 owner mes\""
}

case "${1:-}" in
  test)
    new_database mes_test || true
    dotnet build tests -nologo -v q
    runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    xvfb-run -a mono "$runner" tests/bin/Debug/net48/WI42B.Tests.dll -noshadow
    ;;
  start)
    if new_database mes; then
      PGPASSWORD=mes psql -q -h localhost -U mes -d mes -v ON_ERROR_STOP=1 -f db/schema.sql -f db/sample.sql
    fi
    dotnet build src -nologo -v q
    mono src/bin/Debug/net48/WI42B.exe
    ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
