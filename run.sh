#!/bin/bash
# PostCardGaldelin
#   ./run.sh test   : 足りないものを入れて、ビルドしてテストを実行する
#   ./run.sh start  : プログラムを起動する（DISPLAY が要る）
set -e
cd "$(dirname "$0")"

PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil unixodbc libsqliteodbc sqlite3 xvfb xauth fonts-ipafont-gothic cups printer-driver-cups-pdf"

install() {
    if ! dpkg -s $PACKAGES >/dev/null 2>&1; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y $PACKAGES
    fi
    # DaoEssenceAdapter は Driver={SQLite3 ODBC Driver} で接続する
    grep -q '^\[SQLite3 ODBC Driver\]' /etc/odbcinst.ini ||
        printf '\n[SQLite3 ODBC Driver]\nDriver=libsqlite3odbc.so\n' >> /etc/odbcinst.ini
}

case "$1" in
test)
    install
    dotnet build tests/Tests.csproj
    runner="$(dotnet nuget locals global-packages -l | sed 's/^[^ ]* //')xunit.runner.console/2.9.3/tools/net452/xunit.console.exe"
    xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll
    ;;
start)
    install
    dotnet build PostCardGaldelin/PostCardGaldelin.csproj
    # 印刷は CUPS へ。プリンタのない機械では cups-pdf の PDF プリンタが代わりになる（~/PDF に出る）
    pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
    lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E && lpadmin -d PDF; }
    cd PostCardGaldelin
    [ -f DB/POSTCARD_GALDELIN.DB ] || sqlite3 DB/POSTCARD_GALDELIN.DB < DB/schema.sql
    # 入力メソッドのない X では Mono の XIM がキー入力で落ちるので使わない
    export MONO_WINFORMS_XIM_STYLE=disabled
    exec mono bin/Debug/net48/PostCardGaldelin.exe
    ;;
*)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
