#!/usr/bin/env bash
# Starts the program: the game server stand-in on 127.0.0.1, then the Title scene example through it.
set -eu
cd "$(dirname "$0")"
port=${PORT:-8765}
python3 stubs/server/server.py --port "$port" & server=$!
trap 'kill $server' EXIT
dotnet build example/Example.csproj -nologo -v q
http_proxy=http://127.0.0.1:$port mono example/bin/Debug/net48/Example.exe
