#!/bin/bash
# Builds every part and runs all the tests. Needs PostgreSQL running with the sysalio database
# (scripts/create-db.sh). Starts the two web services on 8081 and 8082 and an SMTP server on 2525
# for the tests, and runs them under Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build All.slnx -nologo -v quiet
export MAIL_LOG=$(mktemp)
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 > "$MAIL_LOG" 2>&1 & smtp=$!
scripts/serve.sh 001_JalveVanService 8081 & jalvevan=$!
scripts/serve.sh 004_SysaLioWeb 8082 & sysalio=$!
trap 'kill $smtp $jalvevan $sysalio 2>/dev/null; wait; rm -f "$MAIL_LOG"' EXIT
for page in 8081/ReportService.asmx 8082/XAMLReports.asmx; do
    for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:$page && break; sleep 1; done
done
timeout 900 xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Tests.dll
