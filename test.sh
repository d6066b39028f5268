#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono on a virtual
# display, with a scratch HOME so that no real settings or files are touched.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PackRatFinder.slnx -c Debug -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export HOME="$(mktemp -d)" MONO_IOMAP=all
status=0
xvfb-run -a mono "$runner" tests/PackRatFinder.Tests/bin/Debug/net48/PackRatFinder.Tests.dll -parallel none -noshadow | tee "$HOME/tests.log" || status=$?
# The summary again as one plain line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$HOME/tests.log" |
    while read -r total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; done
exit $status
