#!/usr/bin/env bash
# Builds both parts and the tests, then runs the tests under Mono inside Xvfb with a window
# manager (openbox, which minimizes windows), with the Win32 stand-in loaded as start.sh loads it. The tests start the server stand-in themselves.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/TalmeNex.Tests/TalmeNex.Tests.csproj -nologo -v q
bin="$PWD/tests/TalmeNex.Tests/bin/Debug/net48"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export LD_LIBRARY_PATH="$bin" MONO_IOMAP=all FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
set +e
xvfb-run -a sh -c "openbox & sleep 1; LD_PRELOAD='$bin/libuser32.so' mono '$runner' '$bin/TalmeNex.Tests.dll' -noshadow -parallel none" | tee /tmp/talmenex-tests.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/talmenex-tests.log | tail -1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ,' | tr ',' ' ')"
  echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
fi
exit "$status"
