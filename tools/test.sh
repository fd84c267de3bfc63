#!/usr/bin/env bash
# Installs and starts what the tests need (tools/setup.sh), builds everything and runs the tests
# under Xvfb, with the serial shim preloaded so that SerialPort opens the reader stand-in.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/tools/setup.sh"
dotnet build -c Release -nologo -v q "$root/tests/Symerix.Net.Tests/Symerix.Net.Tests.csproj"
cd "$root/tests/Symerix.Net.Tests/bin/Release/net48"
xvfb-run -a env LD_PRELOAD="$root/stubs/ptyshim.so" mono Symerix.Net.Tests.exe -noColor
