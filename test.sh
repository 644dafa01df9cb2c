#!/usr/bin/env bash
# Builds and runs all tests on a clean checkout: PostgreSQL and the test database, then dotnet test.
set -euo pipefail
cd "$(dirname "$0")"
export RALNONEX_TEST_DB="${RALNONEX_TEST_DB:-ralnonex_test}"
db/kur.sh "$RALNONEX_TEST_DB"
dotnet test tests/RalnoNex.Tests
