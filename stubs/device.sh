#!/bin/bash
# Stands in for an analyzer plugged into serial port COM<N>: starts a socat pty pair whose program
# side is linked as /dev/ttyUSB-COM<N> and runs DeviceStandIn on the far end, with this script's
# standard input and output. Ends when standard input ends; then removes the links.
# Usage: stubs/device.sh SBA5|WMA5|TARGAS1 N [serial]
# Builds DeviceStandIn if its exe is missing; before starting several at once, run
# `dotnet build stubs/DeviceStandIn` first so they do not build it at the same time.
if [ $# -lt 2 ]; then echo "usage: $0 SBA5|WMA5|TARGAS1 N [serial]" >&2; exit 2; fi
# The serial-port shim is for the program's side only: the stand-in opens its pty twice.
unset LD_PRELOAD
here=$(cd "$(dirname "$0")" && pwd)
exe=$here/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe
[ -f "$exe" ] || dotnet build "$here/DeviceStandIn" -nologo -v q >&2 || exit 1
link=/dev/ttyUSB-COM$2
far=/tmp/device-COM$2

# socat keeps both pty slaves open itself, so the program may open and close $link any number of
# times without socat seeing EIO or quitting.
socat PTY,link="$link",raw,echo=0 PTY,link="$far",raw,echo=0 &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null; wait $socat_pid 2>/dev/null; rm -f "$link" "$far"' EXIT
while [ ! -e "$link" ] || [ ! -e "$far" ]; do sleep 0.1; done
mono "$exe" "$1" "$far" ${3:+"$3"}
