#!/bin/sh
# Starts the program: builds it if needed, does the installer's part and starts the licence stand-in.
cd "$(dirname "$0")"
exe=src/bin/Debug/net48/JPG_to_Word_Converter.exe
[ -f "$exe" ] || dotnet build src -v q || exit 1
./install.sh src/bin/Debug/net48
# Mono raises Activated, where start-up runs, only through a window manager: start one (it quits if there is one).
openbox >/dev/null 2>&1 &
until xprop -root _NET_SUPPORTING_WM_CHECK 2>/dev/null | grep -q window; do sleep 0.2; done; sleep 2
python3 -c 'import socket; socket.create_connection(("127.0.0.1", 8642), 1)' 2>/dev/null ||
    { python3 stubs/LicenseServer/server.py 8642 & sleep 1; }
exec mono "$exe" "$@"
