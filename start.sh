#!/usr/bin/env bash
# Builds the program and starts it with the stand-in services it needs:
# the recruitment service stand-in on 127.0.0.1:8731, then HR.Win.exe under Mono
# (under xvfb-run when no display is set). The data file HR.xml is written beside HR.Win.exe.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
gcc -shared -fPIC -O2 -o stubs/wininet/libwininet.so stubs/wininet/wininet.c
export LD_LIBRARY_PATH="$PWD/stubs/wininet${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build HR.sln -nologo -v q -clp:ErrorsOnly
mono stubs/MelviriaService/bin/Debug/net48/MelviriaService.exe &
service=$!
trap 'kill $service 2>/dev/null' EXIT
cd HR.Win/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono HR.Win.exe; else xvfb-run -a -s "-screen 0 1280x900x24" mono HR.Win.exe; fi
