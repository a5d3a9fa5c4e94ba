#!/usr/bin/env bash
# Installs what is missing, builds everything and runs all tests under Mono and Xvfb.
# Prints "N passed, N failed" last and exits non-zero when the build or a test fails.
set -eu
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || [ ! -x /usr/sbin/slapd ]; then
	apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel xvfb xauth slapd >/dev/null
fi
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
dotnet build client/Client.csproj -nologo -v q -clp:ErrorsOnly
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe
rm -f tests/results.xml
# Mono's runtime, Xvfb or the LDAP client's reader thread can take the runner down before it writes its results: run once more then.
for try in 1 2; do
	MONO_IOMAP=all timeout 1200 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -xml tests/results.xml -parallel none >tests/run.log 2>&1 || true
	[ -f tests/results.xml ] && break
	tail -n 30 tests/run.log
done
tail -n 30 tests/run.log
python3 - <<'PY'
import re, sys
x = open("tests/results.xml").read()
p = sum(int(n) for n in re.findall(r'<assembly [^>]*?passed="(\d+)"', x))
f = sum(int(n) for n in re.findall(r'<assembly [^>]*?failed="(\d+)"', x))
e = sum(int(n) for n in re.findall(r'<assembly [^>]*?errors="(\d+)"', x))
print(f"{p} passed, {f + e} failed")
sys.exit(1 if f + e or p == 0 else 0)
PY
