#!/bin/bash
# Launch job: from stubs/, Main writes the page to LocalApplicationData and opens it in the Edge stand-in.
root=$(cd "$(dirname "$0")/.." && pwd)
data=$(mktemp -d)
page=$data/GarvazaPrototype/index.html
# $(...) waits for the stand-in, which runs on after Main returns.
out=$(cd "$root/stubs" && XDG_DATA_HOME=$data mono ../bin/Debug/net48/Garvaza.exe)
if cmp -s "$root/src/garvaza.html" "$page" && [[ $out == *"--app=file://$page "* && $out == *" --window-size=1440,1000"* ]]; then
    echo "1 passed, 0 failed"
else
    echo "$out"
    echo "0 passed, 1 failed"
    exit 1
fi
