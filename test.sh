#!/bin/bash
# Builds everything and runs all tests under Mono and Xvfb, with the stand-ins running (README).
set -e
cd "$(dirname "$0")"
dotnet build DravoLio.slnx -nologo -v q
bash stubs/services.sh stop >/dev/null 2>&1 || true
rm -rf run/mariadb
bash stubs/services.sh start
trap 'bash stubs/services.sh stop >/dev/null' EXIT
. run/env.sh
RUNNER=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)/xunit.console.exe
rm -f run/tests.xml run/tests.log
set +e
# -verbose: a [FINISHED] line a test and [FAIL]/[SKIP] lines, so the count stands even when Mono fails
# to unload the tests' domain after they have all finished (a WinForms finalizer) and writes no XML.
xvfb-run -a mono "$RUNNER" tests/DravoLio.Tests/bin/Debug/net48/DravoLio.Tests.dll -parallel none -noshadow -verbose -xml run/tests.xml 2>&1 | tee run/tests.log
set -e
python3 - <<'PY'
import os, re, sys
if os.path.exists("run/tests.xml"):
    import xml.etree.ElementTree as E
    a = E.parse("run/tests.xml").getroot().find("assembly")
    p, f, s = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", 0)), int(a.get("skipped"))
else:
    log = open("run/tests.log", encoding="utf-8", errors="replace").read()
    n, f, s = (len(re.findall(r"\[%s\]" % k, log)) for k in ("FINISHED", "FAIL", "SKIP"))
    p = n - f
    if not re.search(r"^\s*Finished:\s+DravoLio.Tests", log, re.M): f += 1
print(f"{p} passed, {f} failed, {s} skipped")
sys.exit(1 if f or not p else 0)
PY
