#!/usr/bin/env bash
# Builds everything (program, stand-ins, tests) and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PcTool8620.sln -nologo -v:q
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$RUNNER" tests/PcTool8620.Tests/bin/Debug/net48/PcTool8620.Tests.dll "$@"
