#!/usr/bin/env bash
# Builds HR.sln and runs every test assembly with the xunit console runner under Mono.
# Prints "N passed, N failed" from the runner's totals; exits non-zero on a build error or a failed test.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
gcc -shared -fPIC -O2 -o stubs/wininet/libwininet.so stubs/wininet/wininet.c
export LD_LIBRARY_PATH="$PWD/stubs/wininet${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet build HR.sln -nologo -v q -clp:ErrorsOnly
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
passed=0; failed=0; skipped=0; status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
    [ -f "$dll" ] || continue
    xml="$(mktemp)"
    xvfb-run -a mono "$runner" "$dll" -parallel none -nologo -xml "$xml" || status=1
    read -r p f s e < <(python3 -c 'import sys,xml.etree.ElementTree as E
a=E.parse(sys.argv[1]).getroot().findall("assembly")
print(*[sum(int(x.get(k,0)) for x in a) for k in ("passed","failed","skipped","errors")])' "$xml")
    passed=$((passed + p)); failed=$((failed + f + e)); skipped=$((skipped + s))
    rm -f "$xml"
done
echo "$passed passed, $failed failed, $skipped skipped"
[ "$failed" -eq 0 ] && [ "$status" -eq 0 ]
