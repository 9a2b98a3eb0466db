#!/bin/sh
# Stand-in for the Apache Ant 1.6.1 bundled with the studio as <install>/ant/bin/antstudio.bat (with the studio's
# own build tasks), which can't be had: runs this machine's Apache Ant (Debian's package ant) with the same
# arguments. Asked -version, it answers with the version it stands in for, then names the Apache Ant it runs.
# The studio sets ANT_HOME to <install>/ant, which holds only this script; this machine's ant finds its own home.
unset ANT_HOME
if [ "$1" = -version ]; then
  echo "Apache Ant version 1.6.1 (stand-in running $(ant -version))"
  exit 0
fi
exec ant "$@"
