#!/bin/bash
# Makes this machine's printer: a CUPS queue of Debian's cups-pdf (each job becomes a PDF in the
# printing user's ~/PDF). The user's A4 and label printer names point at it.
set -e
QUEUE=${JOBCARDS_PRINTER:-JobcardsPDF}
if ! pgrep -x cupsd >/dev/null; then
    cupsd
    for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
fi
if ! lpstat -p "$QUEUE" >/dev/null 2>&1; then
    lpadmin -p "$QUEUE" -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
cupsenable "$QUEUE" && cupsaccept "$QUEUE"
lpadmin -d "$QUEUE"
