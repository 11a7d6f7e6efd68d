#!/bin/sh
# Starts the camera stand-in (camera.sh) in the background and prints its pid. Mono's
# Process.GetProcessesByName goes by the executable's file name, so the script runs under a copy
# of bash named <procname>.
# Usage: start.sh <procname> <camera folder> <prefix> <format>
set -e
D=$(cd "$(dirname "$0")" && pwd)
B=${TMPDIR:-/tmp}/camera-stub
mkdir -p "$B" "$2"
[ -x "$B/$1" ] || cp /bin/bash "$B/$1"
nohup "$B/$1" "$D/camera.sh" "$2" "$3" "$4" >/dev/null 2>&1 &
echo $!
