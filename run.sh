#!/bin/bash
# Starts MariaDB with the schema, builds the program and starts it: on the display in $DISPLAY,
# else under Xvfb. Its files (.dat cache, C:\Solteren\...) land in the working folder run/.
set -e
cd "$(dirname "$0")"
bash db/start.sh
dotnet build src/Allafen.csproj -nologo -v q
mkdir -p run && cd run
if [ -n "$DISPLAY" ]; then
    mono ../src/bin/Debug/net48/Allafen.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono ../src/bin/Debug/net48/Allafen.exe
fi
