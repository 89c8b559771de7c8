#!/usr/bin/env bash
# Installs what the build and the tests need, builds everything and runs all tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
missing=""
for package in mono-devel libgdiplus xvfb xauth; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    sudo=""
    [ "$(id -u)" -eq 0 ] || sudo=sudo
    $sudo apt-get update
    $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $missing
fi
dotnet build tests/WindowsApplication1.Tests.csproj
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
cd tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" WindowsApplication1.Tests.dll -noshadow -parallel none
