#!/bin/sh
# Builds the program and its tests and runs the tests under Mono (forms need a display: xvfb-run).
set -e
cd "$(dirname "$0")"
dotnet build tests -v q -nologo
# Mono raises Activated, where start-up runs, only through a window manager: start one (it quits if there is one).
openbox >/dev/null 2>&1 &
until xprop -root _NET_SUPPORTING_WM_CHECK 2>/dev/null | grep -q window; do sleep 0.2; done; sleep 2
export XDG_CONFIG_HOME="$(mktemp -d)" BROWSER=true
# The Pictures folder, where scans are kept, lies in the test's temporary folder too.
export XDG_PICTURES_DIR="$XDG_CONFIG_HOME/Pictures"
./install.sh tests/bin/Debug/net48
python3 stubs/LicenseServer/server.py 8642 & server=$!
trap 'kill $server' EXIT
sleep 1
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noshadow "$@"
