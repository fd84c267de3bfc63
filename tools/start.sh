#!/usr/bin/env bash
# Starts the workbench here: the reader stand-in (stubs/reader.py) for the series given (default
# 1001) on the port that the COM setting names, then the program under Mono, under Xvfb where
# there is no display. The stand-in stops when the program closes.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/tools/setup.sh"
bin="$root/src/Symerix/Net/bin/Release/net48"
port=$(sed -n 's/.*key="COM" value="\([^"]*\)".*/\1/p' "$bin/Symerix.Net.exe.config")
python3 "$root/stubs/reader.py" "$port" "${1:-1001}" &
trap 'kill $!' EXIT
sleep 1
cd "$bin"
if [ -n "${DISPLAY:-}" ]; then display=(); else display=(xvfb-run -a); fi
"${display[@]}" env LD_PRELOAD="$root/stubs/ptyshim.so" mono Symerix.Net.exe
