#!/usr/bin/env bash
# Builds RentaRo and starts it under Mono: first the native stand-in for the Windows calls
# (stubs/WinApi) and the Mono dllmap that sends those calls to it.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/WinApi/libwinapi.so stubs/WinApi/winapi.c
mkdir -p ~/.mono && cp stubs/WinApi/mono-config ~/.mono/config
dotnet build src/RentaRo -c Release -nologo -v q
args=()
for a in "$@"; do
    if [ -e "$a" ]; then args+=("$(realpath "$a")"); else args+=("$a"); fi
done
cd src/RentaRo/bin/Release
export TMP="${TMP:-/tmp}" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono RentaRo.exe "${args[@]}"
else
    exec xvfb-run -a -s "-screen 0 1920x1080x24" mono RentaRo.exe "${args[@]}"
fi
