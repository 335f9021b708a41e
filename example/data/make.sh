#!/usr/bin/env bash
# Makes the example's data in the folder given: the server's database (server.db), the folder it serves
# (server/: one zip a code table holding that table's database, the HS2022 tariff zip, two components
# under System/CDS), the local TableDB.mdb and the installed copy of one component. The Access
# databases are SQLite files, as the OLE DB stand-in reads them.
set -euo pipefail
data="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$1/server/System/CDS"
cd "$1"
sqlite3 server.db < "$data/server.sql"
sqlite3 TableDB.mdb < "$data/TableDB.sql"
printf 'Report component, version 1\n' > 'App\Report.DLL'

made="$(mktemp -d)"
for table in COUNTRY SMKRESPCODE HSCODE; do
  sqlite3 "$made/$table.mdb" < "$data/$table.sql"
done
zip -jq server/COUNTRY.zip "$made/COUNTRY.mdb"
zip -jq server/SMKRESPCODE.zip "$made/SMKRESPCODE.mdb"
zip -jq server/HS2022.zip "$made/HSCODE.mdb"
printf 'Report component, version 2\n' > "$made/Report.DLL"
printf 'Help, version 2\n' > "$made/Help.txt"
zip -jq server/System/CDS/Report.zip "$made/Report.DLL"
zip -jq server/System/CDS/Help.zip "$made/Help.txt"
rm -r "$made"
