#!/bin/sh
# Starts FormPro, or the client library's example, with the stand-in web services up.
#   ./start.sh [/debug]                 FormPro (its data folder is out/run/data)
#   ./start.sh example <word> [file]    the library example: splash, version, exception [log file],
#                                       log <file>, buynow or register
# Runs on $DISPLAY, or under Xvfb when there is none.
cd "$(dirname "$0")" || exit 1
ROOT=$(pwd)
[ -f out/bin/PelvoRo/FormPro.exe ] || dotnet build FormPro.sln -nologo -v q || exit 1
. stubs/start-host.sh
RUN="mono"
[ -z "$DISPLAY" ] && RUN="xvfb-run -a -s '-screen 0 1280x1024x24' mono"
if [ "$1" = "example" ]; then
  shift
  eval $RUN out/bin/LibraryExample/LibraryExample.exe '"$@"'
else
  # FormPro keeps its table cache and licence files in data/ under the working folder (App.config).
  mkdir -p out/run/data
  cd out/run || exit 1
  eval $RUN "$ROOT/out/bin/PelvoRo/FormPro.exe" '"$@"'
fi
