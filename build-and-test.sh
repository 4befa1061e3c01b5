#!/usr/bin/env bash
# Installs what the build and the tests need, builds every project and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-devel libgdiplus xvfb xauth poppler-utils tesseract-ocr tesseract-ocr-chi-sim fonts-wqy-microhei; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
dotnet build seldarex.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe \
  tests/paipu_seldarex.Tests/bin/Debug/net48/paipu_seldarex.Tests.dll -noshadow -parallel none
