#!/usr/bin/env bash
# Starts Sozok25.exe with what it needs on a fresh machine: the Debian packages (Mono, cups with
# cups-pdf, fonts with Japanese glyphs), a build when there is none, cupsd with the cups-pdf
# queue PDF as the default printer, and a virtual display when DISPLAY is not set.
# Usage: ./run.sh version | convert | amend | preview FORMID FILE [--test] | print FORMID FILE [--test]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
source "$here/install-deps.sh"
[ -f "$here/bin/Sozok25.exe" ] || dotnet build "$here/Fendevio.slnx" -v q
# lpstat -r exits 0 even when it answers "scheduler is not running": judge by its answer.
running() { lpstat -r 2>/dev/null | grep -qx 'scheduler is running'; }
if ! running; then
  /usr/sbin/cupsd
  for _ in $(seq 50); do running && break; sleep 0.2; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d 2>/dev/null | grep -q ': PDF$' || lpoptions -d PDF >/dev/null
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono "$here/bin/Sozok25.exe" "$@"
fi
exec mono "$here/bin/Sozok25.exe" "$@"
