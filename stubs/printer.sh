#!/bin/bash
# Stand-in for a Windows printer: Debian's CUPS with the cups-pdf queue "PDF" as the default
# printer (packages cups and printer-driver-cups-pdf); printed pages land as PDF files in
# ~/PDF or /var/spool/cups-pdf.
pgrep -x cupsd >/dev/null || cupsd
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
