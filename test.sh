#!/usr/bin/env bash
# Installs what the tests need from Debian's packages (where missing), builds and runs all tests.
# Forms need a display: without DISPLAY the tests run under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth fonts-liberation fonts-dejavu-core xdg-utils"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y --no-install-recommends $missing
fi
bash printer.sh
export LANG=de_DE.UTF-8 MONO_IOMAP=all
export TEMP="${TEMP:-$(mktemp -d)}" APPDATA="${APPDATA:-$(mktemp -d)}"
export XDG_CONFIG_HOME="$APPDATA"   # Mono takes ApplicationData from XDG_CONFIG_HOME
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test tests/Sandwichanker.Tests
fi
exec dotnet test tests/Sandwichanker.Tests
