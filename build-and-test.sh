#!/usr/bin/env bash
# Installs what is missing (Debian's packages), builds everything and runs the tests under a
# virtual display.
set -euo pipefail
cd "$(dirname "$0")"
source ./install-deps.sh
dotnet build Fendevio.slnx
xvfb-run -a dotnet test Fendevio.slnx --no-build
