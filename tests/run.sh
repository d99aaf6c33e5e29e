#!/usr/bin/env bash
# The test command (README): builds the program, its stand-ins and the tests, starts the database
# stand-in, then runs the xunit tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
# ORACOOL_KEEP_DB=1 keeps a database stand-in that is already running (start-db.sh makes it anew).
[ -n "${ORACOOL_KEEP_DB:-}" ] || sh stubs/db/start-db.sh
dotnet build tests/OraCool.Tests/OraCool.Tests.csproj -nologo -v q
# The runner sits beside the program so that Application.StartupPath is the program's folder.
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
out=tests/OraCool.Tests/bin/Debug/net48
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$out"/
# The runner's user settings start anew each run, as a new user's do.
export XDG_DATA_HOME=$(mktemp -d)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/OraCool.Tests.dll" -parallel none -noappdomain "$@" | tee "$out/xunit.log"
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out/xunit.log" |
  while read -r total errors failed skipped; do echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"; done
exit "$rc"
