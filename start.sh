#!/usr/bin/env bash
# Builds tTunes and starts it under Mono on a copy of stubs/sample, so the checkout stays clean.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tTunes.sln -nologo -v q
selection_dir=$(mktemp -d)
cp stubs/sample/* "$selection_dir"
echo "selection: $selection_dir/selection.txt"
ITUNES_SELECTION="$selection_dir/selection.txt" mono 001_tTunes/bin/Debug/net48/tTunes.exe
