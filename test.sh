#!/usr/bin/env bash
# Builds, serves a copy of the site against a fresh test database on its own port, runs the tests,
# stops what it started and exits with the tests' status. TEST_PORT and TEST_DB may be set.
set -e
. "$(dirname "$0")/scripts/common.sh"
PORT=${TEST_PORT:-8090}
export TEST_DB=${TEST_DB:-logistics_test}
export SITE_URL="http://127.0.0.1:$PORT/"
export SITE_DIR="$RUN/site-$PORT"
ensure_packages
build
start_postgres
create_db "$TEST_DB" fresh
SITE="$SITE_DIR"
rm -rf "$SITE" && mkdir -p "$SITE"
(cd "$ROOT/src" && tar --exclude=./obj --exclude=./App_Data -cf - .) | (cd "$SITE" && tar -xf -)
sed -i "s/Database=logistics;/Database=$TEST_DB;/" "$SITE/Web.config"
trap 'stop_serving $PORT' EXIT
trap 'exit 130' INT TERM
serve "$SITE" "$PORT"
set +e
dotnet test "$ROOT/tests/Tests.csproj" -nologo --logger "console;verbosity=normal"
status=$?
echo "site log: $RUN/$PORT"
exit $status
