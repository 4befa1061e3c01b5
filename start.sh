#!/usr/bin/env bash
# Starts the service replacement and the client (under Xvfb when there is no display). Build first.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
mono stubs/server/bin/Debug/net48/seldarex_server.exe &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 2
if [ -n "${DISPLAY:-}" ]; then
  mono paipu_seldarex/bin/Debug/net48/paipu_seldarex.exe
else
  xvfb-run -a mono paipu_seldarex/bin/Debug/net48/paipu_seldarex.exe
fi
