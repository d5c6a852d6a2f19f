#!/usr/bin/env bash
# Builds every part of the receiver system that compiles, then runs all tests under Mono.
# Usage: ./build.sh [--no-test]   (the client's tests need an X display: DISPLAY must be set)
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
CONFIG=Release
fail=0

# part project : its test project
PARTS=(
  "002_RALLAZO/RALLAZO.csproj:tests/RALLAZO.Tests/RALLAZO.Tests.csproj"
  "001_QS1RServer/QS1RServer.csproj:tests/QS1RServer.Tests/QS1RServer.Tests.csproj"
  "003_SDRMAXII/SDRMAXII.csproj:tests/SDRMAXII.Tests/SDRMAXII.Tests.csproj"
)

TESTS=()
for p in "${PARTS[@]}"; do
  proj=${p%%:*}; test=${p#*:}
  dotnet build "$proj" -c $CONFIG -nologo -v q || { echo "BUILD FAILED: $proj"; exit 1; }
  [ -n "$test" ] && TESTS+=("$test")
done
[ "${1:-}" = "--no-test" ] && exit 0

passed=0; failed=0
for t in "${TESTS[@]}"; do
  dotnet build "$t" -c $CONFIG -nologo -v q || { echo "BUILD FAILED: $t"; exit 1; }
  # the test build restores the runner; it goes beside each test assembly, so that Application.StartupPath is the test folder
  runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
  name=$(basename "$t" .csproj)
  dir=$(dirname "$t")/bin/$CONFIG/net48
  cp "$runner"/* "$dir"/
  mono "$dir/xunit.console.exe" "$dir/$name.dll" -noshadow -xml "$dir/results.xml" || fail=1
  read p f < <(grep -o '<assembly [^>]*' "$dir/results.xml" | sed -E 's/.* passed="([0-9]+)".* failed="([0-9]+)".*/\1 \2/')
  passed=$((passed + ${p:-0})); failed=$((failed + ${f:-1}))
done
echo "$passed passed, $failed failed"
[ $fail -eq 0 ] && [ $failed -eq 0 ]
