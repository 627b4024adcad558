#!/bin/bash
# Starts the program: the stand-ins (stubs/services.sh), then DravoLio under Mono on the display
# (under Xvfb when there is none). Build first: dotnet build DravoLio.slnx
set -e
cd "$(dirname "$0")"
bash stubs/services.sh start
trap "bash '$PWD/stubs/services.sh' stop >/dev/null" EXIT
. run/env.sh
cd 002_DravoLio/bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono DravoLio.exe; else xvfb-run -a mono DravoLio.exe; fi
