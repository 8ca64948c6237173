#!/usr/bin/env bash
# Stops the directory stand-in that start.sh started on $LDAP_PORT (default 3890).
dir=${TMPDIR:-/tmp}/sellevia-ldap-${LDAP_PORT:-3890}
[ -f "$dir/slapd.pid" ] && kill "$(cat "$dir/slapd.pid")"
rm -rf "$dir"
