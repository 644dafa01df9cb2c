#!/usr/bin/env bash
# Stand-in for the scale (terazi) on a serial port, which these machines lack: presents a
# pseudo-terminal at the port that appsettings names (Terazi:Port) and sends the weight it is given
# as the scale does, one line of text again and again, until it is killed.
# Usage: stubs/terazi.sh WEIGHT [PORT]    e.g. stubs/terazi.sh 1.250 &
set -euo pipefail
gramaj="${1:?usage: stubs/terazi.sh WEIGHT [PORT]}"
port="${2:-/tmp/ralnonex-terazi}"
if ! command -v socat >/dev/null; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q socat
fi
exec socat -u STDIN "PTY,link=$port,raw,echo=0" < <(while :; do printf '%s\r\n' "$gramaj"; sleep 0.2; done)
