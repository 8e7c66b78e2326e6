#!/usr/bin/env bash
# The start command: builds, starts the server replacement (stubs/Server) on a loopback port, unless
# a server already answers there, and the app on the stand-in device, pointed at it through the
# app's BACKEND_URL setting. Typed lines go to the device; the server's log of a server started here
# goes to server.log in the device's data folder.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${PORT:-5080}"
data="${PHONE_DATA:-phone-data}"
dotnet build App.slnx -nologo -v q > /dev/null
mkdir -p "$data"
answers() { (echo > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! answers; then
    dotnet stubs/Server/bin/Debug/net10.0/Server.dll --urls "http://127.0.0.1:$port" ${SERVER_ARGS:-} > "$data/server.log" 2>&1 &
    server=$!
    trap 'kill $server 2>/dev/null' EXIT
    for _ in $(seq 100); do
        answers && break
        sleep 0.1
    done
fi
BACKEND_URL="http://127.0.0.1:$port" dotnet examples/Phone/bin/Debug/net10.0/Phone.dll --data "$data" "$@"
