#!/bin/sh
# Starts AK_D2 on this machine: builds it, creates the database from src/AK_D2.sql when it is
# missing, makes the Log folder, starts the pen stand-in (stubs/Kalem) and the PROX reader
# stand-in (stubs/USBapi), then runs the program on Mono. Needs an X display ($DISPLAY).
set -e
KOK=$(cd "$(dirname "$0")" && pwd)
dotnet build "$KOK/src/AK_D2.csproj" -nologo -v q
CIKTI=$KOK/src/bin/Debug/net48
"$KOK/stubs/USBapi/build.sh" "$CIKTI" >/dev/null
mkdir -p "$KOK/run"
export AK_D2_KALEM_DIR=${AK_D2_KALEM_DIR:-$KOK/run/kalem}
export AK_D2_PROX_FILE=${AK_D2_PROX_FILE:-$KOK/run/prox.txt}
eval "$("$KOK/stubs/Kalem/start.sh")"
cd "$CIKTI"
mkdir -p Log
if [ ! -f AK_D2.mdb ]; then
    sqlite3 AK_D2.mdb < "$KOK/src/AK_D2.sql"
    sqlite3 AK_D2.mdb ".parameter set :port '$KALEM_PORT'" "update Firma set Portu=:port"
fi
LD_PRELOAD=$KALEM_PRELOAD MONO_IOMAP=all LANG=tr_TR.UTF-8 mono AK_D2.exe || true
"$KOK/stubs/Kalem/start.sh" stop
