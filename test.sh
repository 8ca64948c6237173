#!/usr/bin/env bash
# Builds everything and runs all tests, with the directory stand-in started for them and stopped after.
set -euo pipefail
cd "$(dirname "$0")"
export LDAP_PORT=${LDAP_PORT:-3890}
dotnet build Program.slnx -nologo
bash stubs/ldap/start.sh
trap 'bash stubs/ldap/stop.sh' EXIT
dotnet test tests/Sellevia.Tests.csproj --no-build -nologo
