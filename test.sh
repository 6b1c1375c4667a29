#!/usr/bin/env bash
# Builds DraveLin, TerrainLib, the stand-ins and the tests, then runs every test under Mono and Xvfb.
# Extra arguments go to the xunit console runner (for example: -method "Tests.TerrainTests.*").
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -clp:ErrorsOnly
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all LC_ALL=C
# -noreset: Xvfb otherwise resets when its last client leaves, and a test that connects during
# that reset can't open the display.
xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" tests/bin/Debug/net48/Tests.exe -noappdomain -xml tests/bin/results.xml "$@"
