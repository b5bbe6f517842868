#!/bin/bash
# Serves src/GenerateBarcode at http://127.0.0.1:8080/ and src/BarcodeWebService at /BarcodeWebService/.
cd "$(dirname "$0")"
dotnet build src/GenerateBarcode -v q -nologo
trap 'kill 0' EXIT
fastcgi-mono-server4 --applications=/:src/GenerateBarcode,/BarcodeWebService:src/BarcodeWebService --socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf -g 'daemon off;'
