#!/usr/bin/env bash
# Builds the program, creates the work folder's database from the shipped schema when it is
# missing, and starts the program under Mono on the current display.
set -e
cd "$(dirname "$0")"
dotnet build src/Converter.csproj -c Release -nologo -v q
# Environment.SpecialFolder.CommonApplicationData is /usr/share under Mono.
workdir=/usr/share/ElviTo/Konverter2018
mkdir -p "$workdir"
[ -f "$workdir/KonverterDb.sdf" ] || sqlite3 "$workdir/KonverterDb.sdf" < src/KonverterDb.sql
MONO_IOMAP=all exec mono src/bin/Release/net48/Converter.exe "$@"
