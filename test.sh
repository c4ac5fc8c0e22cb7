#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build QuaroRen.sln -nologo -v q
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/QuaroRen.Tests/bin/Debug/net48/QuaroRen.Tests.dll -parallel none
