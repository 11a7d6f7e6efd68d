#!/bin/sh
# The tests' desktop opener (xdg-open calls $BROWSER): records what the program hands over.
echo "$1" >> "$OPENER_LOG"
