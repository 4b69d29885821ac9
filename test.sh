#!/usr/bin/env bash
# Builds every part of the program and runs all its tests under Mono (README: "Build and test").
set -eo pipefail
cd "$(dirname "$0")"
dotnet build RentaDor.sln -c Debug -nologo -clp:ErrorsOnly
export MONO_IOMAP=all
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
status=0
log="$(mktemp)"
# One Mono process per test assembly, without shadow copies, so that native stand-ins beside the assemblies are found.
# Each test assembly gets its own user folder (preferences, the user's data folder) and registry (Mono keeps HKCU under
# $HOME), and its own temporary folder (the named pipes' sockets), so that it starts clean, meets no program running
# elsewhere and leaves the machine's mail-client settings as they were.
for tests in bin/*.Tests.dll; do
  export XDG_CONFIG_HOME="$(mktemp -d)" XDG_DATA_HOME="$(mktemp -d)" MONO_REGISTRY_PATH="$(mktemp -d)"
  out="$(mktemp)"
  HOME="$(mktemp -d)" TMPDIR="$(mktemp -d)" timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$tests" -noshadow -parallel none >"$out" 2>&1 &
  pid=$!
  # Mono at times spins in its own shutdown (its timer thread aborted) after the runner has printed its summary:
  # a run still going 60 s after its summary is ended, and the summary's counts stand.
  for ((after = 0; after < 60; )); do
    kill -0 $pid 2>/dev/null || break
    grep -q "TEST EXECUTION SUMMARY" "$out" && after=$((after + 1))
    sleep 1
  done
  hung=false
  kill -0 $pid 2>/dev/null && { kill $pid; hung=true; }
  rc=0; wait $pid || rc=$?
  tee -a "$log" <"$out"
  if $hung && grep -Eq "Total: *[0-9]+, Errors: 0, Failed: 0," "$out"; then
    echo "($tests: Mono did not exit after its tests passed; ended)"; rc=0
  fi
  [ $rc = 0 ] || status=$rc
done
awk 'match($0, /Total: *[0-9]+, Errors: *[0-9]+, Failed: *[0-9]+, Skipped: *[0-9]+/) {
       split(substr($0, RSTART, RLENGTH), n, /[^0-9]+/); t += n[2]; e += n[3]; f += n[4]; s += n[5] }
     END { printf "tests: %d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s }' "$log"
exit $status
