#!/usr/bin/env bash
# Builds tTunes and starts it under Mono on a copy of stubs/sample, so the checkout stays clean, with
# the lyrics stand-in (stubs/LyricsServer) on a loopback port as its http_proxy; the stand-in stops
# when the program exits. LYRICS_PORT picks the port (8631).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tTunes.sln -nologo -v q
selection_dir=$(mktemp -d)
cp stubs/sample/* "$selection_dir"
echo "selection: $selection_dir/selection.txt"
port=${LYRICS_PORT:-8631}
mono stubs/LyricsServer/bin/Debug/net48/LyricsServer.exe "$selection_dir/songs.xml" "$port" &
trap "kill $!" EXIT
ITUNES_SELECTION="$selection_dir/selection.txt" http_proxy="http://127.0.0.1:$port" mono tTunes/bin/Debug/net48/tTunes.exe
