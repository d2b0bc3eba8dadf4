#!/usr/bin/env bash
# Installs what is missing, builds, creates the database when it does not exist, and serves the site
# at http://127.0.0.1:8080/Login.aspx until interrupted.
set -e
. "$(dirname "$0")/scripts/common.sh"
ensure_packages
build
start_postgres
create_db logistics
trap 'stop_serving 8080' EXIT
trap 'exit 130' INT TERM
serve "$ROOT/src" 8080
echo "Serving http://127.0.0.1:8080/Login.aspx (Ctrl+C to stop)"
wait
