#!/bin/bash
# Installs Azurite (npm) if missing and starts its Table service on 127.0.0.1:10002 with the
# development-storage account. Used by the Azure tests (tests/025_QuabeVexCOBOLRuntimeUtility.Tests for 052 and 025, tests/083_QuabeVexCOBOLRuntimeUtility.Tests).
set -e
if ! command -v azurite-table >/dev/null 2>&1; then
  npm install -g azurite >/dev/null
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/10002) 2>/dev/null; then
  dir=${AZURITE_DIR:-/tmp/azurite}
  mkdir -p "$dir"
  nohup azurite-table --tableHost 127.0.0.1 --tablePort 10002 --location "$dir" --skipApiVersionCheck --loose --disableTelemetry >"$dir/azurite.log" 2>&1 &
  for i in $(seq 1 30); do
    (exec 3<>/dev/tcp/127.0.0.1/10002) 2>/dev/null && break
    sleep 1
  done
fi
