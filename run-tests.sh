#!/bin/bash
# Builds the solution and runs every test under Mono on a virtual display, with settings kept
# in a temporary folder. Prints "N passed, N failed" and fails when a test or the build fails.
set -e
cd "$(dirname "$0")"
dotnet build FileOrganizer.sln -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
export XDG_CONFIG_HOME=$(mktemp -d) MONO_IOMAP=all MONO_REGISTRY_PATH=$(mktemp -d)
# Mono keeps a registry of its own (the machine hive under MONO_REGISTRY_PATH): a temporary one here,
# holding the start-up Run key as Windows does.
mkdir -p "$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows/currentversion/run"
log=$(mktemp)
set +e
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/FileOrganizer.Tests/bin/Debug/net48/FileOrganizer.Tests.dll -parallel none -noshadow | tee "$log"
code=${PIPESTATUS[0]}
total=$(grep -aoE "Total: [0-9]+" "$log" | tail -1 | grep -aoE "[0-9]+")
failed=$(grep -aoE "Failed: [0-9]+" "$log" | tail -1 | grep -aoE "[0-9]+")
skipped=$(grep -aoE "Skipped: [0-9]+" "$log" | tail -1 | grep -aoE "[0-9]+")
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, ${failed:-0} failed"
[ -n "$total" ] || code=1
exit $code
