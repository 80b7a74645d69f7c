#!/bin/sh
# Builds every part into bin/ and runs all tests under mono (with a virtual display for the forms).
set -e
cd "$(dirname "$0")"
dotnet build Financial.slnx -nologo -v q
export MONO_IOMAP=all
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The tests run with a home of their own, so that per-user state (mono's file-dialog folder, the forms' case files)
# starts fresh each run.
TESTHOME=$(mktemp -d)
trap 'rm -rf "$TESTHOME"' EXIT
HOME="$TESTHOME" timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" bin/Tests.dll -noshadow -noappdomain "$@"
