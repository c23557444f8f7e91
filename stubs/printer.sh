#!/bin/sh
# Stand-in for a printer: starts CUPS (cupsd) when it is not running and makes "PDF" the default
# printer, a cups-pdf queue that writes each printed document as a PDF file into ~/PDF of the user
# who printed it (/root/PDF as root).
lpstat -r | grep -q "^scheduler is running" || cupsd
until lpstat -r | grep -q "^scheduler is running"; do sleep 0.2; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF > /dev/null
