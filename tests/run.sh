#!/usr/bin/env bash
# Builds SYVINO and runs the exe as its users run it: each case in a fresh folder holding a copy
# of the exe and its own fcadini/syvino_sr.dat, under Xvfb with MONO_IOMAP=all, then compares the
# files that it wrote.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
if [ -z "${DISPLAY:-}" ]; then
    dotnet build "$root/src/SYVINO.csproj" -nologo -v q || exit 1
    exec xvfb-run -a bash "$0" "$@"
fi
exe=$root/src/bin/Debug/net48/SYVINO.exe
passed=0
failed=0

# A fresh folder with the exe and, unless $1 is empty, $1 as its input file.
setup() {
    dir=$(mktemp -d)
    cp "$exe" "$dir/"
    mkdir "$dir/fcadini"
    [ -z "$1" ] || printf "$1" > "$dir/fcadini/syvino_sr.dat"
}
start() { (cd "$dir" && MONO_IOMAP=all exec timeout 60 mono SYVINO.exe); }
# A written file without Mono's byte order mark, or "missing".
got() { if [ -f "$dir/fcadini/$1" ]; then sed '1s/^\xEF\xBB\xBF//' "$dir/fcadini/$1"; else echo missing; fi; }
check() {
    if [ "$2" = "$3" ]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL $1: expected [$2], got [$3]"
    fi
}
# Supply node 9, heads 1..3; head 1 reaches 9 over a loop, from 7 through 4 and through 5, and 4
# also feeds 5.
setup '9\n3\n9,4\n9,5\n4,7\n5,7\n7,1\n4,2\n5,3\n4,5\n'
start
check "routes: exit code" 0 $?
check "routes: syvino_jg.dat" "1,8,6,4,
1,8,7,5,
1,8,7,11,4,
2,9,4,
3,10,5,
3,10,11,4," "$(got syvino_jg.dat)"
check "routes: syvino_jg1.dat" 1 "$(got syvino_jg1.dat)"

# Head 1 has two routes, over 3 and over 5; head 2 hangs off node 4, which no section joins to the
# supply node.
setup '9\n2\n9,3\n9,5\n3,6\n5,6\n6,1\n4,2\n'
start
check "no route: syvino_jg.dat" 1 "$(got syvino_jg.dat)"
check "no route: syvino_jg1.dat" 1 "$(got syvino_jg1.dat)"

setup '9\nx\n9,3\n3,1\n'
start
check "malformed: syvino_jg.dat" 1 "$(got syvino_jg.dat)"
check "malformed: syvino_jg1.dat" missing "$(got syvino_jg1.dat)"

setup ''
start
check "no input: exit code" 0 $?
check "no input: nothing written" "missing missing" "$(got syvino_jg.dat) $(got syvino_jg1.dat)"

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
