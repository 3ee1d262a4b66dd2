#!/usr/bin/env bash
# Sets up the machine (setup.sh), builds and starts the program.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build src/NorlaNo.csproj -c Release -nologo -v q
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono src/bin/Release/net48/NorlaNo.exe
else
  exec mono src/bin/Release/net48/NorlaNo.exe
fi
