#!/bin/bash
# Starts Payback.exe (built by ../build.sh) under Mono; under Xvfb where no display is set.
# An argument is the .easysave file to open at start.
here=$(cd "$(dirname "$0")" && pwd)
export MONO_IOMAP=all
export MONO_HELP_VIEWER="$here/../stubs/helpviewer/helpviewer.sh"
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a mono "$here/bin/Debug/net48/Payback.exe" "$@"
fi
exec mono "$here/bin/Debug/net48/Payback.exe" "$@"
