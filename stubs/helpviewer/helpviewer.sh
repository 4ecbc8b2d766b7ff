#!/bin/sh
# Stand-in for a help viewer (001_siemenspayback): Mono starts the program named in
# MONO_HELP_VIEWER to show a help file; this one only prints the path it was asked to show.
echo "help viewer: $*"
