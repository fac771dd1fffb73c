#!/bin/sh
# Stand-in for the update server that Program.Main asks for the newest version
# (http://www.update.example/taomobileversion.jsp). It is not the real server: it serves this
# folder, and taomobileversion.jsp holds the newest version as its only content.
# Needs the hosts line "127.0.0.1 www.update.example" to point the code's host here.
cd "$(dirname "$0")" && exec python3 -m http.server 80 --bind 127.0.0.1
