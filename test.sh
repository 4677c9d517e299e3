#!/usr/bin/env bash
# Builds DocConverter in Release and runs its xunit tests under Mono on a virtual display.
# The last line printed is "N passed, N failed"; the exit code is non-zero when a test fails.
set -uo pipefail
cd "$(dirname "$0")"

dotnet build tests/DocConverter.Tests.csproj -c Release -nologo -v quiet || { echo "0 passed, 1 failed"; exit 1; }

runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
config_home=$(mktemp -d)
log=$(mktemp)
# Xvfb picks a display that it can really listen on and writes its number to fd 3 once it is ready.
Xvfb -displayfd 3 -screen 0 1600x1000x24 -nolisten tcp 3>"$config_home/display" 2>"$config_home/xvfb.log" &
xvfb_pid=$!
for _ in $(seq 100); do [ -s "$config_home/display" ] && break; sleep 0.1; done
if [ ! -s "$config_home/display" ]; then kill "$xvfb_pid"; cat "$config_home/xvfb.log"; echo "0 passed, 1 failed"; exit 1; fi
DISPLAY=":$(cat "$config_home/display")" XDG_CONFIG_HOME="$config_home" MONO_IOMAP=all \
    mono "$runner" tests/bin/Release/net48/DocConverter.Tests.dll -noshadow 2>&1 | tee "$log"
kill "$xvfb_pid"
rm -rf "$config_home"

summary=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
rm -f "$log"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<< "$summary")
failed=$(( $(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<< "$summary") + $(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<< "$summary") ))
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<< "$summary")
if [ -z "$summary" ]; then total=0; failed=1; skipped=0; fi
echo "$(( total - failed - skipped )) passed, $failed failed"
[ "$failed" -eq 0 ]
