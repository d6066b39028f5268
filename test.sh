#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono on a virtual
# display, with a scratch HOME so that no real settings or files are touched.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PackRatFinder.slnx -c Debug -v q -nologo
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export HOME="$(mktemp -d)" MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/PackRatFinder.Tests/bin/Debug/net48/PackRatFinder.Tests.dll -parallel none -noshadow
