#!/usr/bin/env bash
# Builds every project and runs all tests under Mono, on a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build InstStatusControls32.slnx
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/InstStatusControls32.Tests/bin/Debug/net48/InstStatusControls32.Tests.dll -parallel none
