#!/bin/sh
# Stands in for the real installer (DocConverterSetup.exe) on the stand-in update server.
echo "DocConverter 1.1.0 installer stand-in: nothing to install."
