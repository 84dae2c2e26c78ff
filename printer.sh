#!/usr/bin/env bash
# The printer is a device: this gives the machine a real print queue "PDF" (CUPS with cups-pdf)
# that writes each job as a PDF file into ~/PDF of the printing user, and makes it the default.
# Mono needs an installed printer for printing and for the print preview.
set -euo pipefail
sudo=""; [ "$(id -u)" = 0 ] || sudo=sudo
missing=$(for p in cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y --no-install-recommends $missing
fi
pgrep -x cupsd >/dev/null || $sudo cupsd
for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
if ! lpstat -p PDF >/dev/null 2>&1; then
    $sudo lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
$sudo lpadmin -d PDF
