#!/bin/bash
# Installs what is missing (Mono, sqlite3, Xvfb), builds the program and the tests, runs the tests
# under Xvfb and ends with a plain line 'N passed, N failed'.
set -u
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v sqlite3 >/dev/null || ! command -v Xvfb >/dev/null \
    || [ ! -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ]; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel sqlite3 xvfb || exit 1
fi
dotnet build tests/Tests.csproj || exit 1
nuget=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
Xvfb :97 -screen 0 1280x800x24 >/dev/null 2>&1 &
xvfb=$!
trap 'kill $xvfb' EXIT
sleep 1
DISPLAY=:97 timeout 1200 mono "$nuget/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Tests.dll -parallel none -noshadow | tee tests/bin/result.txt
total=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' tests/bin/result.txt | grep -o '[0-9]*' | tr '\n' ' ')
read -r t e f s <<< "${total:-0 0 0 0}"
echo "$((t - e - f - s)) passed, $((e + f)) failed"
[ "$t" -gt 0 ] && [ "$((e + f))" -eq 0 ]
