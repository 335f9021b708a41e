#!/usr/bin/env bash
# Runs the library's example: builds it and the code-update server stand-in, makes the example's data
# once (in example/work), starts the stand-in on 127.0.0.1 and runs the example in example/work.
# Usage: bash example/run.sh [Dataset|XML]     (PORT sets the stand-in's port, 8642 unless given)
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q Example.csproj
dotnet build -nologo -v q ../stubs/CodeUpdateServer/CodeUpdateServer.csproj
[ -f work/server.db ] || bash data/make.sh work

port="${PORT:-8642}"
mono ../stubs/CodeUpdateServer/bin/Debug/net48/CodeUpdateServer.exe "$port" work/server work/server.db &
server=$!
trap 'kill $server' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done

cd work
PATH="$PWD/../../stubs/regsvr32:$PATH" mono ../bin/Debug/net48/Example.exe "http://127.0.0.1:$port" "${1:-Dataset}"
