#!/usr/bin/env bash
# Builds and starts the program on the current display, or under Xvfb when there is none.
# Arguments are passed on (a project file to open). ACAD_SCRIPT and ACAD_LOG, when set, name the
# AutoCAD stand-in's session script and log (see README.md).
set -eo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/DraveLin/DraveLin.csproj" -nologo -clp:ErrorsOnly >&2
for v in ACAD_SCRIPT ACAD_LOG; do [ -n "${!v}" ] && export $v="$(realpath -m "${!v}")"; done
args=(); for a in "$@"; do args+=("$(realpath -m "$a")"); done
export MONO_IOMAP=all LC_ALL=C
cd "$here/DraveLin/bin/Debug/net48"
if [ -n "$DISPLAY" ]; then exec mono DraveLin.exe "${args[@]}"; else exec xvfb-run -a mono DraveLin.exe "${args[@]}"; fi
