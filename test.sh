#!/usr/bin/env bash
# Builds everything (program, stand-ins, tests) and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PcTool8620.sln -nologo -v:q
OUT=tests/PcTool8620.Tests/bin/Debug/net48
# The program reads its files next to the running exe: the runner runs from the tests' folder.
find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -maxdepth 1 -type f -exec cp {} "$OUT/" \;
cd "$OUT"
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe PcTool8620.Tests.dll -parallel none "$@"
