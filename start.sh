#!/usr/bin/env bash
# Starts the program on this machine against the local MariaDB:
# builds it, starts MariaDB and makes the program's MySQL user (ucc0000 / ****) if needed,
# points the program's settings at 127.0.0.1 and at working folders under $CC_HOME
# (default ~/cc) on the first start, then runs main.exe under Mono (under Xvfb when no DISPLAY).
set -e
cd "$(dirname "$0")"
CC_HOME="${CC_HOME:-$HOME/cc}"
dotnet build main.csproj -v q -nologo
# The counting table's 100 VarChar(50) count columns need InnoDB's non-strict row size check.
printf '[mysqld]\ninnodb_strict_mode=0\n' > /etc/mysql/mariadb.conf.d/99-cct.cnf
if ! mysqladmin ping --silent 2>/dev/null; then
    (mysqld_safe --user=mysql >/dev/null 2>&1 &)
    for i in $(seq 30); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot -e "SET GLOBAL innodb_strict_mode=0;"
for h in localhost 127.0.0.1; do
    mysql -uroot -e "CREATE USER IF NOT EXISTS 'ucc0000'@'$h' IDENTIFIED BY '****'; GRANT ALL PRIVILEGES ON *.* TO 'ucc0000'@'$h';"
done
exe="$PWD/bin/Debug/net48/main.exe"
# Mono keeps user settings in <LocalApplicationData>/main/main.exe_Url_<sha1 of the exe's URL>/user.config
cfgdir="${XDG_DATA_HOME:-$HOME/.local/share}/main/main.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -d' ' -f1)"
if [ ! -f "$cfgdir/user.config" ]; then
    mkdir -p "$cfgdir" "$CC_HOME/image" "$CC_HOME/ccd"
    s() { printf '      <setting name="%s" serializeAs="String"><value>default：：%s；；</value></setting>\n' "$1" "$2"; }
    {
        echo '<?xml version="1.0" encoding="utf-8"?>'
        echo '<configuration><configSections><sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">'
        echo '<section name="main.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" /></sectionGroup></configSections>'
        echo '  <userSettings><main.Properties.Settings>'
        s dbhost 127.0.0.1; s rootpath "$CC_HOME"; s ccdpicpath "$CC_HOME/image"; s ccdpicpath0 "$CC_HOME/ccd"
        echo '  </main.Properties.Settings></userSettings></configuration>'
    } > "$cfgdir/user.config"
fi
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1400x900x24" mono "$exe"; fi
