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
set +e
xvfb-run -a mono "$RUNNER" tests/DravoLio.Tests/bin/Debug/net48/DravoLio.Tests.dll -parallel none -noshadow -xml run/tests.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse("run/tests.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {int(a.get('skipped'))} skipped")
PY
exit $rc
