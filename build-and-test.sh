#!/usr/bin/env bash
# Builds MeldeVel.sln and runs the tests under Mono; the last line reads "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MeldeVel.sln -nologo -clp:ErrorsOnly -v q || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
display=(); command -v xvfb-run >/dev/null && display=(xvfb-run -a -s "-screen 0 1280x1024x24 -noreset")  # the screens' tests need a display; -noreset: the server does not reset, refusing connections for a moment, each time its last client leaves
"${display[@]}" mono "$runner" tests/MeldeVel.Tests/bin/Debug/MeldeVel.Tests.dll -noappdomain -xml /tmp/meldevel-tests.xml "$@"
rc=$?
python3 - /tmp/meldevel-tests.xml <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors') or 0)} failed")
except Exception:
    print("0 passed, 1 failed")
PY
exit $rc
