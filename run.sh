#!/usr/bin/env bash
# Starts Welsabex, or the example in the folder given (e.g. bash run.sh Charting/example),
# building first where needed, under Xvfb when no display is set.
set -euo pipefail
cd "$(dirname "$0")"
dir=${1:-Welsabex/src}
dotnet build "$dir" -nologo -v q >/dev/null
exe=$(ls "$dir"/bin/Debug/*.exe | head -n 1)
export MONO_IOMAP=all MONO_HELP_VIEWER="$PWD/Welsabex/help/xchm.sh"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe"
fi
exec mono "$exe"
