#!/bin/bash
# Builds the program if needed and starts it under Mono.
set -e
cd "$(dirname "$0")"
OUT=src/bin/Debug/net48
if [ ! -f "$OUT/Lottery.exe" ] || [ -n "$(find src -newer "$OUT/Lottery.exe" -type f -not -path 'src/bin/*' -not -path 'src/obj/*' | head -1)" ]; then
    dotnet build src/Lottery.csproj -nologo -v q
fi
export MONO_IOMAP=all
export PATH="$PWD/stubs:$PATH"
exec mono "$OUT/Lottery.exe" "$@"
