#!/bin/bash
# Builds the stand-ins in stubs/ and the program, then either installs what is missing and runs the
# tests under Xvfb (`bash run.sh test`, as root), or starts the program among the stand-ins on the
# current display (`bash run.sh start [VERSION]`, VERSION being what the update server serves).
set -e
cd "$(dirname "$0")"
if [ "$1" = test ]; then
    missing=""
    for package in mono-complete xvfb xauth gcc python3; do
        dpkg -s $package > /dev/null 2>&1 || missing="$missing $package"
    done
    if [ -n "$missing" ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
    fi
fi
gcc -shared -fPIC -o stubs/libdwmapi.so stubs/dwmapi.c
# Mono loads stubs/libdwmapi.so for "dwmapi.dll" and finds stubs/taskkill.exe and update_server.py.
export LD_LIBRARY_PATH="$PWD/stubs${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$PWD/stubs:$PATH"
# Host and path of the version file, as the URL in Form1.CheckUpdates names them.
export UPDATE_FILE=$(grep -o '"http://[^"]*\.txt"' src/Form1.cs | tr -d '"' | sed 's|^http://||')
if [ "$1" = test ]; then
    dotnet build tests
    # Nothing listens on port 9: no test reaches the real update server.
    http_proxy=http://127.0.0.1:9/ xvfb-run -a dotnet test --no-build tests
    exit
fi
dotnet build src
# Windows always has this key; Mono's registry has it once its folder exists.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/dwm
updates=$(mktemp -d)
mkdir -p "$updates/$(dirname "$UPDATE_FILE")"
echo "${2:-9.9.9}" > "$updates/$UPDATE_FILE"
update_server.py "$updates" > "$updates/port" &
trap "kill $!" EXIT
while [ ! -s "$updates/port" ]; do sleep 0.1; done
http_proxy=http://127.0.0.1:$(cat "$updates/port")/ mono src/bin/Debug/net48/WindowsFormsApplication1.exe
