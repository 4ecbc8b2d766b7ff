#!/bin/bash
# Builds the whole repository and runs its tests (see README.md).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
# WinForms needs a display: Xvfb stands in where none is set.
display() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
dotnet build 001_siemenspayback/tests
# Mono keeps the registry under $HOME: the tests get an empty one of their own.
(cd 001_siemenspayback/tests/bin/Debug/net48 &&
	HOME=$(mktemp -d) display timeout 900 mono xunit.console.exe Payback.Tests.dll -parallel none)
dotnet build 002_part/example
dotnet test 002_part/tests
