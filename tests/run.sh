#!/usr/bin/env bash
# Builds everything and runs every test on a new machine: installs what is missing (Mono, Xvfb),
# starts a private PostgreSQL cluster on 127.0.0.1 as user postgres, runs the net48 tests under
# Mono and Xvfb and the net10.0 tests with dotnet, then stops the cluster.
set -euo pipefail
cd "$(dirname "$0")/.."

eksik=""
command -v mono >/dev/null || eksik="$eksik mono-devel"
command -v xvfb-run >/dev/null || eksik="$eksik xvfb"
command -v xauth >/dev/null || eksik="$eksik xauth"
command -v wkhtmltopdf >/dev/null || eksik="$eksik wkhtmltopdf"
if [ -n "$eksik" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $eksik >/dev/null
fi

# The tests read the cluster's port from BRINERIA_PG_PORT.
export BRINERIA_PG_PORT=${BRINERIA_PG_PORT:-55432}
export MONO_IOMAP=all
pg=$(mktemp -d /tmp/brineria-pg.XXXXXX)
chown postgres "$pg"
runuser -u postgres -- initdb -D "$pg/data" -U postgres -A trust >/dev/null
runuser -u postgres -- pg_ctl -D "$pg/data" -l "$pg/log" -w start \
  -o "-p $BRINERIA_PG_PORT -k $pg -c listen_addresses=127.0.0.1" >/dev/null
trap 'runuser -u postgres -- pg_ctl -D "$pg/data" -m fast stop >/dev/null; rm -rf "$pg"' EXIT

dotnet build Brineria.sln -c Release -v q -nologo
for p in tests/Brineria.Data.Tests tests/Aktarim.Tests tests/Brineria.Component.Tests tests/Brineria.OkcWrapper.Tests tests/FenviVo.Tests tests/Brineria.EDonusum.Tests; do
  xvfb-run -a dotnet test "$p" -c Release --no-build -f net48
  # The Inpos helper stand-in serves one machine-wide pipe and ends 10 s after its last client:
  # let it end before the next suite starts its own, which writes receipts in its own folder.
  for i in $(seq 30); do pgrep -f OtomaplarInterop.exe >/dev/null || break; sleep 1; done
done
for p in tests/Brineria.Data.Tests tests/InposExt.Tests tests/Brineria.Servis.Tests; do
  dotnet test "$p" -c Release --no-build -f net10.0
done
