#!/usr/bin/env bash
# Starts PhotoDB on this machine: MariaDB if it is not running, the settings file beside the exe
# pointing at the local account, then the program under Mono (on Xvfb when there is no display).
cd "$(dirname "$0")"
.ci/mariadb.sh || exit 1
exe=PhotoDB/bin/Debug/net48
[ -f "$exe/PhotoDB.exe" ] || dotnet build PhotoDB.slnx -nologo -v q || exit 1
# The settings file is named after the section PhotoGlobals.Settings writes.
ini="$exe/$(grep -o 'strSectionName = "[^"]*"' PhotoGlobals/src/PhotoGlobals/Settings.cs | cut -d'"' -f2).ini"
grep -q "^DBUserId=" "$ini" 2>/dev/null || printf '[%s]\nDBHostName=127.0.0.1\nDBUserId=photodb\nDBPassword=photodb\nDatabaseName=photodb\n' "$(basename "$ini" .ini)" >> "$ini"
export MONO_IOMAP=all MONO_HELP_VIEWER=xdg-open
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono "$exe/PhotoDB.exe"; else exec mono "$exe/PhotoDB.exe"; fi
