#!/usr/bin/env bash
# Stand-in runner, not part of the program: builds the serial shim and the robot stand-in, joins a
# pseudo-terminal pair whose program end is the port $ROBOT_PORT (default /dev/ttyUSB0) to the robot
# stand-in on the other end, runs the command it is given with the shim preloaded and ROBOT_PORT set,
# then stops what it started. ROBOT_AD, if set, holds the stand-in's AD readings (see Robot_Stand_In.cs).
#   stubs/with-robot.sh COMMAND [ARGS...]
set -e
here=$(cd "$(dirname "$0")" && pwd)
export ROBOT_PORT=${ROBOT_PORT:-/dev/ttyUSB0}
work=$(mktemp -d)
trap 'kill $robot_pid $socat_pid 2>/dev/null; wait; rm -rf "$work"' EXIT
gcc -shared -fPIC -o "$work/serial_shim.so" "$here/serial_shim.c" -ldl
mcs -nologo -out:"$work/Robot_Stand_In.exe" "$here/Robot_Stand_In.cs"
socat pty,raw,echo=0,link="$ROBOT_PORT" pty,raw,echo=0,link="$work/robot" & socat_pid=$!
while [ ! -e "$work/robot" ] || [ ! -e "$ROBOT_PORT" ]; do kill -0 $socat_pid; sleep 0.1; done
mono "$work/Robot_Stand_In.exe" "$work/robot" $ROBOT_AD & robot_pid=$!
LD_PRELOAD="$work/serial_shim.so" "$@"
