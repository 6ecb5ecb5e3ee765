#!/bin/bash
# Starts the program from the folder the build made, on the current DISPLAY.
set -e
cd "$(dirname "$0")/src/bin/Debug/net48"
exec mono Program.exe "$@"
