#!/bin/bash
# Stand-in for the microscope camera program (e.g. cellsens): on SIGUSR1 it "takes a picture" by
# writing a blank grey image <prefix><yyyyMMddHHmmssfff>.<format> into the camera folder.
# Run through start.sh, which gives the process the camera program's name.
# Usage: camera.sh <camera folder> <prefix> <format>
dir=$1; pre=$2; fmt=$3; here=$(dirname "$0")
snap() {
    src="$here/blank.$fmt"; [ -f "$src" ] || src="$here/blank.png"
    name="$pre$(date +%Y%m%d%H%M%S%3N).$fmt"
    # Written under a hidden name first, then renamed, so a watcher never sees a half-written file.
    cp "$src" "$dir/.$name.part" && mv "$dir/.$name.part" "$dir/$name"
}
trap snap USR1
while :; do sleep 1 & wait $!; done
