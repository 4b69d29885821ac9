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
  HOME="$(mktemp -d)" TMPDIR="$(mktemp -d)" timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$tests" -noshadow -parallel none | tee -a "$log" || status=$?
done
awk 'match($0, /Total: *[0-9]+, Errors: *[0-9]+, Failed: *[0-9]+, Skipped: *[0-9]+/) {
       split(substr($0, RSTART, RLENGTH), n, /[^0-9]+/); t += n[2]; e += n[3]; f += n[4]; s += n[5] }
     END { printf "tests: %d passed, %d failed, %d skipped\n", t - e - f - s, e + f, s }' "$log"
exit $status
