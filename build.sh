#!/bin/sh
set -e
mkdir -p bin
r=-r:System.Windows.Forms
mcs -t:library $r -out:bin/NETCFOpenFileDialog.dll src/*.cs
for p in Example Tests; do
  mcs $r -r:bin/NETCFOpenFileDialog.dll -out:bin/$p.exe */$p.cs
done
