#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with xunit's console runner.
set -eu
cd "$(dirname "$0")/.."
dotnet build ElviTor.csproj -nologo -v q
dotnet build tests/ElviTor.Tests/ElviTor.Tests.csproj -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
cd tests/ElviTor.Tests/bin
# The program keeps its settings and projects beside the exe: each run starts from none.
rm -rf config crosssection.csp QUADATIA#*
mono "$runner" ElviTor.Tests.dll
