#!/bin/sh
# Stand-in for the init (report) server: run as root on this machine. Sets up sshd with password
# login for the init server's user and installs makereport.sh/.py into that user's ~/bin/.
set -e
U=${REPORT_DBUSER:-ucc0000}
P=${REPORT_DBPASS:-****}
PKGS=""
for p in openssh-server mariadb-client python3; do dpkg -s $p >/dev/null 2>&1 || PKGS="$PKGS $p"; done
if [ -n "$PKGS" ]; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PKGS || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $PKGS; }
fi
id "$U" >/dev/null 2>&1 || useradd -m -s /bin/bash "$U"
echo "$U:$P" | chpasswd
H=$(getent passwd "$U" | cut -d: -f6)
D=$(dirname "$0")
install -d -o "$U" -g "$U" "$H/bin" "$H/report"
install -m 755 -o "$U" -g "$U" "$D/makereport.sh" "$D/makereport.py" "$H/bin/"
printf 'PasswordAuthentication yes\n' > /etc/ssh/sshd_config.d/reportserver-stub.conf
mkdir -p /run/sshd
ssh-keygen -A
[ -f /run/sshd.pid ] && kill -0 "$(cat /run/sshd.pid)" 2>/dev/null || /usr/sbin/sshd
