#!/usr/bin/env bash
# bash run.sh test     installs what is missing, starts CUPS with the PDF printer, builds and runs all tests under Xvfb
# bash run.sh example  the same set-up, then starts the example window
set -euo pipefail
cd "$(dirname "$0")"
# CI may start this with a bare environment: cupsd needs PATH exported, the tests find ~/PDF by HOME.
export PATH="${PATH:-/usr/bin:/bin}:/usr/sbin:/sbin" HOME="${HOME:-$(getent passwd "$(id -u)" | cut -d: -f6)}"

packages="mono-devel libgdiplus xvfb xauth cups printer-driver-cups-pdf poppler-utils fonts-wqy-zenhei"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

# The virtual printer: cups-pdf, the default printer; each job lands as job_<id>-<title>.pdf in ~/PDF.
sed -i 's/^#\?Label .*/Label 1/' /etc/cups/cups-pdf.conf
# Wait for the scheduler; start cupsd when none runs (one that is still stopping, as when a session has just ended, is waited out).
for i in $(seq 50); do
    lpstat -r | grep -qx "scheduler is running" && break
    pgrep -x cupsd >/dev/null || cupsd || true
    sleep 0.2
done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E 2>/dev/null
lpoptions -d PDF >/dev/null

case "${1:-test}" in
    test)
        dotnet build MallAdminShell.slnx
        xvfb-run -a dotnet test MallAdminShell.slnx --no-build
        ;;
    example)
        dotnet build example/Example.csproj
        if [ -n "${DISPLAY:-}" ]; then
            mono example/bin/Debug/net48/Example.exe
        else
            xvfb-run -a mono example/bin/Debug/net48/Example.exe
        fi
        ;;
esac
