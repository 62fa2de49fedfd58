#!/bin/sh
# Builds every part of FormPro, starts the stand-in web services and runs all tests under a
# virtual display. Prints "N passed, N failed" at the end.
cd "$(dirname "$0")" || exit 1
dotnet build FormPro.sln -nologo -v q || exit 1
rm -rf out/stubstore
. stubs/start-host.sh

PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
RUNNER="$PACKAGES/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUNNER" out/bin/Tests/Tests.dll -noshadow -parallel none > out/tests.log 2>&1
STATUS=$?
cat out/tests.log
TOTAL=$(sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' out/tests.log | tail -1)
set -- $TOTAL
if [ -z "$1" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
exit $STATUS
