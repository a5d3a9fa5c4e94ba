#!/bin/sh
# Stands in for the directory server the directory importer reads (Active Directory or an LDAP
# server): starts Debian's OpenLDAP slapd (apt-get install slapd ldap-utils) on this machine with
# the small directory of directory.ldif, read-only for everyone, the login
# cn=admin,dc=example,dc=org / secret. The data is a fresh copy in DIR on every start.
#   start.sh [PORT] [DIR]   (default 3899 and /tmp/brarivan-directory-PORT)
#   start.sh stop [PORT] [DIR]
# The address to enter as the importer's location: localhost:PORT/dc=example,dc=org
set -e
[ "$1" = stop ] && { STOP=1; shift; }
PORT=${1:-3899}; DIR=${2:-/tmp/brarivan-directory-$PORT}; HERE=$(cd "$(dirname "$0")" && pwd)
if [ -f "$DIR/slapd.pid" ]; then kill "$(cat "$DIR/slapd.pid")" 2>/dev/null || true; sleep 0.5; fi
[ -n "$STOP" ] && exit 0
rm -rf "$DIR"; mkdir -p "$DIR/db"
cat > "$DIR/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include /etc/ldap/schema/nis.schema
pidfile $DIR/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "dc=example,dc=org"
rootdn "cn=admin,dc=example,dc=org"
rootpw secret
directory $DIR/db
access to * by * read
CONF
/usr/sbin/slapadd -q -f "$DIR/slapd.conf" -l "$HERE/directory.ldif"
/usr/sbin/slapd -f "$DIR/slapd.conf" -h "ldap://localhost:$PORT/"
for i in 1 2 3 4 5 6 7 8 9 10; do [ -f "$DIR/slapd.pid" ] && break; sleep 0.3; done
echo "directory: localhost:$PORT/dc=example,dc=org"
