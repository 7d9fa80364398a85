#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono on an X display (a private
# Xvfb when none is set), with a temporary home and profile and stubs/bin on PATH.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build "$root/tests/XP_More.Tests.csproj" -nologo -v quiet
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
scratch="$(mktemp -d)"
trap 'rm -rf "$scratch"' EXIT
export HOME="$scratch" USERPROFILE="$scratch" XDG_CONFIG_HOME="$scratch/.config" MONO_IOMAP=all
export PATH="$root/stubs/bin:$PATH"
unset http_proxy HTTP_PROXY
run="mono $runner $root/tests/bin/Debug/net48/XP_More.Tests.dll -parallel none -noshadow"
if [ -n "${DISPLAY:-}" ]; then $run; else xvfb-run -a $run; fi
