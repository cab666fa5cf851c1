#!/usr/bin/env bash
# Builds the solution and runs every test: the tests that need no device under Xvfb, then each class
# of device tests (trait Category=Lab) in the lab of network namespaces (stubs/lab/lab.sh, needs root)
# with the stand-ins its devices file lists: tests/Rensatix.Tests/<Name>Devices.txt for <Name>Tests.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build Rensatix.sln -v q -clp:NoSummary
xvfb-run -a dotnet test Rensatix.sln --no-build --filter "Category!=Lab"
for devices in tests/Rensatix.Tests/*Devices.txt; do
    name=$(basename "$devices" Devices.txt)
    stubs/lab/lab.sh -f "$devices" -- xvfb-run -a dotnet test Rensatix.sln --no-build \
        --filter "Category=Lab&FullyQualifiedName~Rensatix.Tests.${name}Tests"
done
