#!/usr/bin/env bash
# The start command (README): starts the database stand-in, builds the program and runs OraCool.exe
# under Mono, on a virtual display when no display is set.
set -euo pipefail
cd "$(dirname "$0")"
sh stubs/db/start-db.sh
dotnet build OraCool/OraCool.csproj -nologo -v q
cd OraCool/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono OraCool.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono OraCool.exe "$@"
