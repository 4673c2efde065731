#!/usr/bin/env bash
# Builds RentaRo and starts it under Mono: first the native stand-in for the Windows calls
# (stubs/WinApi) and the Mono dllmap that sends those calls to it, then the stand-in server
# (stubs/server) on 127.0.0.1:8765, which the addresses in stubs/server/RentaRo.local.config point at.
set -euo pipefail
cd "$(dirname "$0")"
# stubs/Explorer: the stand-in for Windows Explorer, which the program starts to show a written file
export PATH="$PWD/stubs/Explorer:$PATH"
gcc -shared -fPIC -O2 -o stubs/WinApi/libwinapi.so stubs/WinApi/winapi.c
mkdir -p ~/.mono && cp stubs/WinApi/mono-config ~/.mono/config
dotnet build src/RentaRo -c Release -nologo -v q
dotnet build stubs/server -c Release -nologo -v q
cp stubs/server/RentaRo.local.config src/RentaRo/bin/Release/

data="${RENTARO_DATA:-$HOME/.rentaro-data}"
if ! curl -s -o /dev/null http://127.0.0.1:8765/; then
    [ -d "$data" ] || cp -r stubs/server/sample-data "$data"
    mono stubs/server/bin/Release/StandInServer.exe 8765 "$data" > /dev/null &
    server=$!
    trap 'kill $server' EXIT
fi

args=()
for a in "$@"; do
    if [ -e "$a" ]; then args+=("$(realpath "$a")"); else args+=("$a"); fi
done
cd src/RentaRo/bin/Release
export TMP="${TMP:-/tmp}" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    mono RentaRo.exe "${args[@]}"
else
    xvfb-run -a -s "-screen 0 1920x1080x24" mono RentaRo.exe "${args[@]}"
fi
