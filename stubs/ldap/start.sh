#!/usr/bin/env bash
# Stand-in for the directory server that LdapAuthorizationHelper asks: Debian's slapd on
# ldap://localhost:$LDAP_PORT (default 3890), with users.ldif loaded into a temporary folder.
# Stop it with stop.sh.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${LDAP_PORT:-3890}
dir=${TMPDIR:-/tmp}/sellevia-ldap-$port
[ -f "$dir/slapd.pid" ] && kill "$(cat "$dir/slapd.pid")" 2>/dev/null && sleep 1
rm -rf "$dir"
mkdir -p "$dir/db"
sed "s|@DIR@|$dir|; s|@HERE@|$here|" "$here/slapd.conf" > "$dir/slapd.conf"
slapadd -q -f "$dir/slapd.conf" -l "$here/users.ldif"
slapd -f "$dir/slapd.conf" -h "ldap://localhost:$port/"
for _ in $(seq 50); do
	ldapsearch -x -LLL -H "ldap://localhost:$port" -s base -b "" "(objectClass=*)" dn >/dev/null 2>&1 && exit 0
	sleep 0.2
done
echo "slapd did not answer on port $port" >&2
exit 1
