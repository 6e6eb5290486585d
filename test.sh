#!/usr/bin/env bash
# Builds everything (program, stand-ins, tests) and runs the tests under Mono and Xvfb.
# The program keeps one GlobalData and one main window for its whole run, so each test class runs in its own process.
# Arguments (e.g. -method NAME) are passed to the runner.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build PcTool8620.sln -nologo -v:q || exit 1
OUT=tests/PcTool8620.Tests/bin/Debug/net48
# The program reads its files next to the running exe: the runner runs from the tests' folder.
find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -maxdepth 1 -type f -exec cp {} "$OUT/" \;
CLASSES=$(grep -ho "public class [A-Za-z]*Tests\b" tests/PcTool8620.Tests/*.cs | awk '{print $3}' | sort)
cd "$OUT"
passed=0; failed=0; rc=0
for C in $CLASSES; do
	LOG=$(mktemp)
	timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe PcTool8620.Tests.dll -parallel none -class "PcTool8620.Tests.$C" "$@" 2>&1 | tee "$LOG"
	[ "${PIPESTATUS[0]}" -eq 0 ] || rc=1
	read -r T E F S < <(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$LOG" | tail -1)
	[ -n "${T:-}" ] || { T=0; E=1; F=0; S=0; rc=1; }
	passed=$((passed + T - F - S)); failed=$((failed + F + E))
	rm -f "$LOG"; T=""
done
echo "Tests: $passed passed, $failed failed"
exit $rc
