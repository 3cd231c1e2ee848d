#!/bin/bash
# Installs what is missing, starts MariaDB with the schema, builds and runs the tests under Xvfb.
# Prints "N passed, N failed" last.
set -e
cd "$(dirname "$0")"
if ! command -v mono > /dev/null || ! command -v xvfb-run > /dev/null || ! command -v mysqld > /dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth mariadb-server > /dev/null
fi
# The tests use the program's database: it is made anew from the schema.
mysql -e "DROP DATABASE IF EXISTS allafen" 2> /dev/null || true
bash db/start.sh
dotnet build tests/Allafen.Tests.csproj -nologo -v q
RUNNER=$(find "$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
TESTS=$(pwd)/tests/bin/Debug/net48/Allafen.Tests.dll
# The program writes its files (.dat cache, C:\Solteren\...) in the working folder.
mkdir -p /tmp/allafen-tests && cd /tmp/allafen-tests
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" "$TESTS" -noshadow -parallel none 2>&1 | tee /tmp/allafen-tests/out.txt
set -e
SUMMARY=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/allafen-tests/out.txt | tail -1)
read TOTAL ERRORS FAILED SKIPPED <<< "$(echo "$SUMMARY" | grep -o '[0-9]\+' | tr '\n' ' ')"
if [ -z "$TOTAL" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((TOTAL - ERRORS - FAILED - SKIPPED)) passed, $((FAILED + ERRORS)) failed"
[ "$((FAILED + ERRORS))" = 0 ]
