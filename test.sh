#!/bin/bash
# Builds everything and runs all the tests under Xvfb, with a scratch HOME as the Documents folder.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
export PATH="$PWD/stubs:$PATH"
export HOME="$(mktemp -d)"
export DOTNET_CLI_HOME="$HOME" NUGET_PACKAGES="${NUGET_PACKAGES:-/root/.nuget/packages}"
xvfb-run -a dotnet test tests/Lottery.Tests.csproj -nologo "$@"
