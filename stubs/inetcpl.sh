#!/bin/sh
# Stand-in for Windows' Internet Options control panel (inetcpl.cpl), which this machine lacks.
# stand-ins.sh puts it where the program starts the control panel; it only reports that it was opened.
echo "inetcpl.cpl stand-in: Internet Options opened" >&2
