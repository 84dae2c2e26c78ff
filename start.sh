#!/usr/bin/env bash
# Builds and starts Sandwichanker under Mono with the environment it expects.
# APPDATA and TEMP default to folders under ~/.sandwichanker; Mono takes %APPDATA% from
# XDG_CONFIG_HOME, so both point at the same folder.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -nologo -v q >/dev/null
bash printer.sh >/dev/null
export LANG=de_DE.UTF-8 MONO_IOMAP=all
export APPDATA="${APPDATA:-$HOME/.sandwichanker/appdata}" TEMP="${TEMP:-$HOME/.sandwichanker/temp}"
export XDG_CONFIG_HOME="$APPDATA"
mkdir -p "$APPDATA" "$TEMP"
cd src/bin/Debug/net48
exec mono Sandwichanker.exe "$@"
