#!/usr/bin/env bash
# Builds and runs the tests beside the licence server stand-in and a virtual display, then stops both.
cd "$(dirname "$0")/.." || exit 1
python3 stubs/license_server.py 2>/dev/null & server=$!
trap 'kill $server' EXIT
xvfb-run -a dotnet test tests
