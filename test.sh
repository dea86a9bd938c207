#!/bin/sh
# Compila, levanta el sitio (./start.sh) y corre las pruebas
set -e
cd "$(dirname "$0")"
./start.sh
dotnet test tests
