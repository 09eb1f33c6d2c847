#!/usr/bin/env bash
# Runs a command with the stand-ins this machine needs for the browser: the SQL Server
# stand-in (tds_server.py, on 127.0.0.1:14330), Mono's registry keys (seed-registry.cs), the
# Internet Options control panel (inetcpl.sh) and the local pages (stubs/pages on
# http://127.0.0.1/). The servers are stopped, and the control panel removed, when the
# command ends. AIE_DATA names the database folder.
# usage: bash stubs/stand-ins.sh COMMAND [ARGS...]
set -u
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
export MONO_IOMAP=all
data=${AIE_DATA:-$root/src/bin/data}
python3 "$here/tds_server.py" --schema "$root/src/SettingInfo" --data "$data" --port 14330 &
server=$!
python3 -m http.server 80 --bind 127.0.0.1 --directory "$here/pages" >/dev/null 2>&1 &
pages=$!
# The Internet Options control panel: its path as MONO_IOMAP=all maps it gets inetcpl.sh.
cpl=/WINDOWS/system32/inetcpl.cpl
made=""
if [ ! -e "$cpl" ]; then
    [ -d /WINDOWS ] || made=/WINDOWS
    [ -d /WINDOWS/system32 ] || made="/WINDOWS/system32 $made"
    mkdir -p /WINDOWS/system32 && cp "$here/inetcpl.sh" "$cpl" && chmod 755 "$cpl" && made="$cpl $made"
fi
wm=""
trap 'kill $server $pages $wm 2>/dev/null; for m in $made; do rm -f "$m"; rmdir "$m"; done 2>/dev/null' EXIT
mkdir -p "$root/src/obj"
mcs -nologo -out:"$root/src/obj/seed-registry.exe" "$here/seed-registry.cs" &&
    mono "$root/src/obj/seed-registry.exe" "http://127.0.0.1/index.html" "${HOME:-/root}/Favorites" || exit 1
# AIE_WM=1: a window manager on the display, so that the window can be maximised (the tests).
if [ "${AIE_WM:-}" = 1 ] && [ -n "${DISPLAY:-}" ]; then
    openbox --sm-disable >/dev/null 2>&1 &
    wm=$!
fi
for _ in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break
    sleep 0.1
done
"$@"
