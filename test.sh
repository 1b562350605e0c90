#!/bin/bash
# Builds the solution and runs all tests under Mono, with HOME pointed at a fresh folder.
set -e
cd "$(dirname "$0")"
dotnet build Akin.sln
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export HOME="$(mktemp -d)"
MONO_IOMAP=all mono "$runner" tests/Akin.Tests/bin/Debug/net48/Akin.Tests.dll -parallel none -noshadow -noappdomain
