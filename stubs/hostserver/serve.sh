#!/bin/sh
# Stand-in for the program's own web server that hands out the Google hosts file: serves this
# folder (so the file is at http://127.0.0.1:PORT/hosts) in the background, once.
PORT=${1:-8086}
cd "$(dirname "$0")" || exit 1
up() { python3 -c "import socket,sys; sys.exit(socket.socket().connect_ex(('127.0.0.1', $PORT)))"; }
if up; then echo "port $PORT already taken; not starting another server"; exit 0; fi
nohup python3 -m http.server "$PORT" --bind 127.0.0.1 >/dev/null 2>&1 &
echo $! > "/tmp/hostserver-$PORT.pid"
for i in 1 2 3 4 5 6 7 8 9 10; do up && exit 0; sleep 0.5; done
echo "hostserver did not start on port $PORT"; exit 1
