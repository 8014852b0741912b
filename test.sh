#!/bin/bash
# Builds the client and the stand-in, uploads through them and checks what arrived.
cd "$(dirname "$0")"
dotnet build src -v q && dotnet build stubs/StreamService -v q || exit 1
dotnet stubs/StreamService/bin/Debug/net10.0/StreamService.dll > stream.log &
service=$!
trap 'kill $service' EXIT
for i in $(seq 50); do (echo > /dev/tcp/localhost/8088) 2>/dev/null && break; sleep 0.2; done
passed=0 failed=0
check() { if "${@:2}"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi; }
(cd src/bin/Debug && dotnet ServiceStackClient.dll)
check "upload" grep -qx "OtherData1=Value1 OtherData2=Value2 custom custom.js $(stat -c%s src/Files/custom.js) Desert Desert.jpg $(stat -c%s src/Files/Desert.jpg)" stream.log
(cd src/bin && dotnet Debug/ServiceStackClient.dll 2>/dev/null)
check "missing file exits non-zero" test $? -ne 0
check "missing file sends nothing" test "$(grep -c OtherData1 stream.log)" -eq 1
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
