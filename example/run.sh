#!/usr/bin/env bash
# Starts the registry and directory stand-ins, runs the example against them and stops them again.
# Ports: REGISTRY_PORT (default 5080) and LDAP_PORT (default 3890).
set -euo pipefail
cd "$(dirname "$0")/.."
registry_port=${REGISTRY_PORT:-5080}
export LDAP_PORT=${LDAP_PORT:-3890}
dotnet build Program.slnx -v q -nologo
bash stubs/ldap/start.sh
mono stubs/ServiceDiscoveryRegistry/bin/Debug/net48/ServiceDiscoveryRegistry.exe "http://localhost:$registry_port/" stubs/ServiceDiscoveryRegistry/services.json &
registry=$!
trap 'kill $registry; bash stubs/ldap/stop.sh' EXIT
for _ in $(seq 50); do (exec 3<>"/dev/tcp/localhost/$registry_port") 2>/dev/null && break; sleep 0.2; done
mono example/bin/Debug/net48/Example.exe "http://localhost:$registry_port/" "localhost:$LDAP_PORT" "${1:-ada}"
