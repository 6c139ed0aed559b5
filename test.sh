#!/usr/bin/env bash
# Builds the library and its tests, then runs every test under Mono with xunit's console runner.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Security.Tests/Security.Tests.csproj -c Release -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/Security.Tests/bin/Release/net48/Security.Tests.dll -noshadow "$@"
