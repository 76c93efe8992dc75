d=$(mktemp -d)
touch $d/midiC0D0 $d/midiC1D0
out=$(echo 1 | MIDI_DEVICES=$d timeout 30 dotnet run)
echo "$out"
f=0
echo "$out" | grep -q "1  $d/midiC1D0" || f=1
echo "$out" | grep -q looped || f=1
[ "$(od -An -tx1 $d/midiC1D0 | tr -d ' \n')" = 903c50e0702e803c50 ] || f=1
[ -s $d/midiC0D0 ] && f=1
[ $f = 0 ] && echo "1 passed, 0 failed" || { echo "0 passed, 1 failed"; exit 1; }
