#!/usr/bin/env bash
# Installs what a new machine lacks (Debian's Mono, Xvfb and chmcmd), builds every part and runs
# all tests under Xvfb. Usage: bash build.sh
set -euo pipefail
cd "$(dirname "$0")"
missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
command -v chmcmd >/dev/null || missing+=(fp-utils)
command -v xchm >/dev/null || missing+=(xchm)
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi
export MONO_IOMAP=all
dotnet build Welsabex.sln -nologo -v q
log=$(mktemp)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj --no-build -nologo 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\), Skipped: *\([0-9]*\).*/\2 passed, \1 failed, \3 skipped/p' "$log"
rm -f "$log"
exit "$rc"
