#!/bin/sh
# Stand-in for the pen on its serial port: builds the LD_PRELOAD library that lets Mono's
# SerialPort open a pty (ptyioctl.c), makes a pty pair with socat and runs the pen simulator
# (kalem.py) on one end. The program uses the other end as its port name.
#   start.sh [start]   start (if not running); prints KALEM_PORT=... and KALEM_PRELOAD=...
#   start.sh stop      stop the simulator and socat
# Directory: $AK_D2_KALEM_DIR (default /tmp/ak_d2-kalem); state: $AK_D2_KALEM_STATE
# (default <dir>/kalem.json).
set -e
BURASI=$(cd "$(dirname "$0")" && pwd)
DIR=${AK_D2_KALEM_DIR:-/tmp/ak_d2-kalem}
export AK_D2_KALEM_STATE=${AK_D2_KALEM_STATE:-$DIR/kalem.json}
mkdir -p "$DIR"

# A killed process that is not reaped yet (a zombie) counts as stopped.
calisiyor() { [ -f "$DIR/$1.pid" ] && kill -0 "$(cat "$DIR/$1.pid")" 2>/dev/null &&
    ! grep -qs '^State:[[:space:]]*Z' "/proc/$(cat "$DIR/$1.pid")/status"; }
durdur() { if calisiyor "$1"; then kill "$(cat "$DIR/$1.pid")"; fi; rm -f "$DIR/$1.pid"; }

case "${1:-start}" in
stop)
    durdur kalem
    durdur socat
    exit 0 ;;
start) ;;
*) echo "usage: $0 [start|stop]" >&2; exit 2 ;;
esac

if [ ! -f "$DIR/libptyioctl.so" ] || [ "$BURASI/ptyioctl.c" -nt "$DIR/libptyioctl.so" ]; then
    gcc -shared -fPIC -O2 -o "$DIR/libptyioctl.so" "$BURASI/ptyioctl.c" -ldl
fi
if ! calisiyor socat; then
    durdur kalem
    rm -f "$DIR/kalem-pc" "$DIR/kalem-sim"
    setsid socat -d -d pty,raw,echo=0,link="$DIR/kalem-pc" pty,raw,echo=0,link="$DIR/kalem-sim" \
        </dev/null >"$DIR/socat.log" 2>&1 &
    echo $! >"$DIR/socat.pid"
    i=0
    while [ ! -e "$DIR/kalem-sim" ] || [ ! -e "$DIR/kalem-pc" ]; do
        i=$((i + 1)); [ $i -gt 50 ] && { echo "socat did not start" >&2; exit 1; }
        sleep 0.1
    done
fi
if ! calisiyor kalem; then
    setsid python3 "$BURASI/kalem.py" serve "$DIR/kalem-sim" </dev/null >"$DIR/kalem.log" 2>&1 &
    echo $! >"$DIR/kalem.pid"
    sleep 0.3
fi
echo "$DIR/kalem-pc" >"$DIR/port"
echo "KALEM_PORT=$DIR/kalem-pc"
echo "KALEM_PRELOAD=$DIR/libptyioctl.so"
