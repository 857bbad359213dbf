#!/usr/bin/env bash
# Builds the connector and its tests, then runs them with the xunit console runner under Mono in a
# virtual X display (the wizard tests open real windows).
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/cyraRa.Tests -c Release -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
xvfb-run -a mono "$runner" tests/cyraRa.Tests/bin/Release/net48/cyraRa.Tests.dll -parallel none 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; done
rm -f "$log"
exit "$status"
