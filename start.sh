#!/usr/bin/env bash
# Starts the program here with its stand-ins: the blog-publisher server stand-in on 127.0.0.1
# (stubs/server.py; log in server.log, state in server-state.json, user demo/demo), an Xvfb
# display with openbox when none is set, trayer for the notification area, the fonts stand-in
# (stubs/fonts.conf), and the Win32 stand-in (stubs/win32) through LD_LIBRARY_PATH and
# LD_PRELOAD. Arguments go to the program (for example "/u=setup.msi").
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TalmeNex/TalmeNex.csproj -nologo -v q
bin="$PWD/TalmeNex/bin/Debug/net48"
port=8765
sed -i "s|key=\"MainDomain\" value=\"[^\"]*\"|key=\"MainDomain\" value=\"http://127.0.0.1:$port\"|" "$bin/TalmeNex.exe.config"
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
if ! curl -sf "http://127.0.0.1:$port/info/ellarel_test.php" >/dev/null; then
  python3 stubs/server.py --port "$port" --log server.log --state server-state.json --user demo:demo &
  pids+=($!)
fi
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:77
  Xvfb "$DISPLAY" -screen 0 1024x768x24 &
  pids+=($!)
  sleep 1
  openbox &
  pids+=($!)
fi
if ! pgrep -x trayer >/dev/null; then
  trayer --edge bottom --align right --widthtype request --heighttype pixel --height 24 &
  pids+=($!)
fi
FONTCONFIG_FILE="$PWD/stubs/fonts.conf" LD_LIBRARY_PATH="$bin" LD_PRELOAD="$bin/libuser32.so" MONO_IOMAP=all \
  mono "$bin/TalmeNex.exe" "$@"
