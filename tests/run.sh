#!/bin/bash
# Builds everything and runs all tests. Starts MariaDB on 127.0.0.1 when none answers there, and creates the test user.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
mariadb-admin ping -h127.0.0.1 --silent 2>/dev/null || { [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null; service mariadb start; }
mariadb -uroot -e "CREATE USER IF NOT EXISTS 'modcontrol'@'localhost' IDENTIFIED BY 'modcontrol';
  CREATE USER IF NOT EXISTS 'modcontrol'@'127.0.0.1' IDENTIFIED BY 'modcontrol';
  GRANT ALL PRIVILEGES ON *.* TO 'modcontrol'@'localhost', 'modcontrol'@'127.0.0.1';"
dotnet build ModControl.slnx -v q -nologo
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
status=0
xvfb-run -a mono "$runner" tests/Dorsario.Data.ObjectDb.Tests/bin/Debug/net48/Dorsario.Data.ObjectDb.Tests.dll \
  tests/ModControlNew.Tests/bin/Debug/net48/ModControlNew.Tests.dll -xml /tmp/modcontrol-tests.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('/tmp/modcontrol-tests.xml').getroot().findall('assembly')
n = lambda k: sum(int(x.get(k, 0)) for x in a)
print(f"{n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
exit $status
