#!/bin/bash
# start.sh [WINDOW [ARGS]]: builds the program, starts what WINDOW needs from stubs/ on the addresses
# of its settings (the SQL Server stand-in on the database file $DB, default /tmp/welralix.db;
# stubs/LorvaTraShop for csfLorvaTra; stubs/NHMarket and vsftpd for csfPelreBexData), runs the
# program under Xvfb, and stops the stand-ins when it ends.
set -euo pipefail
cd "$(dirname "$0")"
DB=${DB:-/tmp/welralix.db}
RUN=$(mktemp -d /tmp/welralix-start.XXXXXX); chmod 755 "$RUN"
CONFIG=bin/Debug/WelraLix.exe.config
PIDS=()
trap 'kill "${PIDS[@]}" 2>/dev/null || true' EXIT

setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$CONFIG"; }
port() { echo "$1" | sed -E 's#^[a-z]+://[^:/]+:([0-9]+).*#\1#'; }
started() {
    PIDS+=("$!")
    for i in $(seq 60); do (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return; sleep 0.5; done
    echo "$2 did not start on port $1" >&2; exit 1
}
stub() {
    dotnet build "stubs/$1/$1.csproj" -nologo -v q
    dotnet "stubs/$1/bin/Debug/net10.0/$1.dll" "$2" "$RUN/$1.log" $$ &
    started "$2" "stubs/$1"
}

dotnet build WelraLix.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
SQLPORT=$(sed -n 's/.*Data Source=127.0.0.1,\([0-9]*\);.*/\1/p' "$CONFIG")
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$SQLPORT" --db "$DB" --parent $$ > "$RUN/sql.log" 2>&1 &
started "$SQLPORT" stubs/SqlServer

case "${1:-}" in
    csfLorvaTra)
        stub LorvaTraShop "$(port "$(setting LorvaTraUrlMain)")"
        ;;
    csfPelreBexData)
        stub NHMarket "$(port "$(setting NHProdMainUrl)")"
        # vsftpd as the tests start it: anonymous uploads into the URL's folder (NHFtpUrl) under a fresh root.
        FTP=$(setting NHFtpUrl); FTPPORT=$(port "$FTP")
        FTPDIR="$RUN/ftp/$(echo "$FTP" | sed -E 's#^ftp://[^/]+/##; s#/$##')"
        mkdir -p "$FTPDIR"; chmod 777 "$FTPDIR"
        printf '%s\n' listen=YES listen_ipv6=NO listen_address=127.0.0.1 "listen_port=$FTPPORT" background=NO \
            anonymous_enable=YES local_enable=NO write_enable=YES anon_upload_enable=YES anon_other_write_enable=YES \
            anon_umask=022 no_anon_password=YES "anon_root=$RUN/ftp" pasv_enable=YES pasv_address=127.0.0.1 \
            "pasv_min_port=$((FTPPORT + 1))" "pasv_max_port=$((FTPPORT + 20))" seccomp_sandbox=NO xferlog_enable=NO > "$RUN/vsftpd.conf"
        /usr/sbin/vsftpd "$RUN/vsftpd.conf" &
        started "$FTPPORT" vsftpd
        ;;
esac

MONO_IOMAP=all xvfb-run -a mono bin/Debug/WelraLix.exe "$@"
