#!/usr/bin/env bash
# Builds the example host and runs it under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build examples/Host/Host.csproj -c Release -nologo -v q
mono examples/Host/bin/Release/net48/Jalvavel.Agent.ExampleHost.exe
