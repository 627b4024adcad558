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
rm -f run/tests.log
# Mono's open-file dialog starts in the folder its ~/.mono/mwf_config remembers; one left by a deleted clone
# makes it answer the typed file with a message box (the J7 test's CSV import)
rm -f ~/.mono/mwf_config
set +e
# One runner process a test class: the forms a class leaves (frmSalesPoint's never-stopped one-minute timer)
# die with it. -verbose: a [FINISHED] line a test and [FAIL]/[SKIP] lines, counted below, since Mono may fail
# to unload the tests' domain after they have all finished (a WinForms finalizer) and so write no XML.
CLASSES=$(ls tests/DravoLio.Tests/*Tests.cs | xargs -n1 basename | sed 's/\.cs$//')
for c in $CLASSES; do
  xvfb-run -a timeout 300 mono "$RUNNER" tests/DravoLio.Tests/bin/Debug/net48/DravoLio.Tests.dll -parallel none -noshadow -verbose \
    -class "DravoLio.Tests.$c" 2>&1 | tee -a run/tests.log
done
set -e
CLASSES="$CLASSES" python3 - <<'PY'
import os, re, sys
log = open("run/tests.log", encoding="utf-8", errors="replace").read()
n, f, s = (len(re.findall(r"\[%s\]" % k, log)) for k in ("FINISHED", "FAIL", "SKIP"))
p = n - f
runs = len(os.environ["CLASSES"].split())
ended = len(re.findall(r"^\s*Finished:\s+DravoLio.Tests", log, re.M))
for name in re.findall(r"^\s*(\S+) \[FAIL\]", log, re.M): print("FAILED:", name)
if ended < runs: print(f"{runs - ended} class run(s) did not finish"); f += runs - ended
print(f"{p} passed, {f} failed, {s} skipped")
sys.exit(1 if f or not p else 0)
PY
