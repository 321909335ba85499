#!/usr/bin/env bash
# Starts the game server stand-in and the example together; the example reads typed commands from
# standard input. Settings: GAME_SERVER_PORT (default 5057), GAME_SERVER_DATA (the accounts file),
# PLAYER_NAME (default: the OS user).
set -euo pipefail
cd "$(dirname "$0")"
port="${GAME_SERVER_PORT:-5057}"
dotnet build -v q --nologo stubs/GameServer >/dev/null
dotnet build -v q --nologo example >/dev/null
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" "${GAME_SERVER_DATA:-stubs/GameServer/bin/accounts.json}" >/dev/null &
server=$!
trap 'kill $server' EXIT
sleep 1
GAME_SERVER_URL="http://127.0.0.1:$port/" dotnet example/bin/Debug/net10.0/Example.dll
