#!/usr/bin/env bash
# Builds the library, the stand-ins and the tests, and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q Update_Controller.Tests.csproj
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
PATH="$PWD/../stubs/regsvr32:$PATH" mono "$packages/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe" bin/Debug/net48/Update_Controller.Tests.dll -parallel none "$@"
