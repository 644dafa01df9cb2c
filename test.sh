#!/usr/bin/env bash
# Builds and runs all tests on a clean checkout: PostgreSQL and the test database, the scale
# stand-in, then dotnet test.
set -euo pipefail
cd "$(dirname "$0")"
export RALNONEX_TEST_DB="${RALNONEX_TEST_DB:-ralnonex_test}"
db/kur.sh "$RALNONEX_TEST_DB"
# The scale stand-in on the port of appsettings (Terazi:Port), with the weight the scale test reads.
rm -f /tmp/ralnonex-terazi
stubs/terazi.sh 1.250 &
terazi=$!
trap 'kill $terazi' EXIT
timeout 300 bash -c 'until [ -e /tmp/ralnonex-terazi ]; do sleep 0.2; done'
dotnet test tests/RalnoNex.Tests
