#!/bin/bash
# Builds once, then runs the program from a fresh folder named 1.2, as a build script does.
root=$(cd "$(dirname "$0")/.." && pwd)
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
dotnet build "$root/src" -c Release -o "$tmp/out" -v q >/dev/null || { echo "build failed"; exit 1; }
mkdir "$tmp/1.2"
# The prefixes are read from the string literals in Program.cs.
prefix() { sed -n "/$1/,/break;/s/.*toOutput = \"\(.*\)\";/\1/p" "$root/src/Program.cs"; }
passed=0 failed=0
full=$(prefix 'default:')
safe=$(prefix 'case "s":')
[ -n "$safe" ] && [ "$safe" != "$full" ] || { echo "FAIL: no distinct safe-edition prefix"; failed=$((failed + 1)); }
check() {
    local name=$1 pattern=$2; shift 2
    out=$(cd "$tmp/1.2" && dotnet "$tmp/out/dateiname.dll" "$@"; echo .)
    out=${out%.}
    if [[ $out =~ $pattern ]]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $name: '$out'"; fi
}
check "no argument" "^$full"'1\.2-[0-9]{14}$'
check "S gives the safe prefix" "^$safe"'1\.2-' S
check "unknown value falls back" "^$full"'1\.2-' x
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
