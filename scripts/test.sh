#!/bin/bash
# Builds every part and runs all the tests. Needs PostgreSQL running with the sysalio database
# (README) and, for the windows, Xvfb. Starts the two web services on 8081 and 8082 for the tests.
set -e
cd "$(dirname "$0")/.."
dotnet build All.slnx -nologo -v quiet
scripts/serve.sh 001_JalveVanService 8081 & jalvevan=$!
scripts/serve.sh 004_SysaLioWeb 8082 & sysalio=$!
trap 'kill $jalvevan $sysalio 2>/dev/null; wait' EXIT
for port in 8081 8082; do
    for i in $(seq 30); do curl -s -o /dev/null http://127.0.0.1:$port/ && break; sleep 1; done
done
timeout 900 xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Tests.dll
