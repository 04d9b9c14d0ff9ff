#!/bin/sh
# Builds the PROX USB reader stand-in (usbapi.c) into libusbapi.so: build.sh [OUTDIR]
set -e
BURASI=$(cd "$(dirname "$0")" && pwd)
OUT=${1:-$BURASI}
mkdir -p "$OUT"
gcc -shared -fPIC -O2 -Wall -o "$OUT/libusbapi.so" "$BURASI/usbapi.c"
echo "$OUT/libusbapi.so"
