#!/bin/bash
# Builds the program, its stand-ins and the tests, then runs all tests under Xvfb with a window
# manager (openbox), which minimizing a window needs.
set -e
cd "$(dirname "$0")"
dotnet build tests/Program.Tests/Program.Tests.csproj
cd tests/Program.Tests/bin/Debug/net48
xvfb-run -a sh -c 'openbox >/dev/null 2>&1 & sleep 1; exec mono "$0" "$@"' \
    ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Program.Tests.dll -noshadow "$@"
