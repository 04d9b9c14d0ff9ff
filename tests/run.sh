#!/bin/sh
# Builds the program and the tests, runs the tests on Mono under Xvfb, prints "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build tests/AK_D2.Tests.csproj -nologo -v q
export LANG=tr_TR.UTF-8 MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
  Xvfb :98 >/dev/null 2>&1 & XVFB=$!
  export DISPLAY=:98
  sleep 1
fi
mkdir -p tests/results
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
# The pen stand-in (stubs/Kalem): Mono's SerialPort opens its pty only with this library preloaded.
gcc -shared -fPIC -O2 -o tests/bin/libptyioctl.so stubs/Kalem/ptyioctl.c -ldl
LD_PRELOAD=$PWD/tests/bin/libptyioctl.so mono "$RUNNER" tests/bin/Debug/net48/AK_D2.Tests.exe -noshadow -xml tests/results/results.xml "$@"
[ -n "$XVFB" ] && kill $XVFB
python3 - <<'PY'
import xml.etree.ElementTree as E, sys
a = E.parse('tests/results/results.xml').getroot().find('assembly')
p, f = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
print(f'{p} passed, {f} failed')
sys.exit(1 if f else 0)
PY
