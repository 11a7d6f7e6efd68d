#!/bin/sh
# Stand-in for the init server's ~/bin/makereport.sh (the report renderer): see makereport.py beside it.
# Arguments: lpath surveyid backupdb uid bywho pid|NULL smpid|NULL
exec /usr/bin/python3 -X utf8 "$(dirname "$0")/makereport.py" "$@"
