#!/bin/bash
# Substituto do equipamento VELLAVO (stubs/), não o equipamento real: compila o programa
# substituto e o shim de ioctl, liga o substituto a /dev/ttyUSB0 pelo socat e o para pelo
# número do processo que guardou.
#   bash stubs/vellavo.sh build
#   bash stubs/vellavo.sh start [--serie S] [--firmware F] [--sensor 0|1] [--frequencia Hz]
#                               [--gravacoes N] [--segundos S] [--seno Hz] [--amplitude dígitos]
#                               [--registros N] [--intervalo minutos] [--soma n] [--corte bytes]
#                               [--registro bytes]
#   bash stubs/vellavo.sh stop
# O programa precisa de LD_PRELOAD=stubs/bin/libttyshim.so para abrir essa porta no Mono.
pasta=$(cd "$(dirname "$0")" && pwd)
bin="$pasta/bin"
pid="$bin/vellavo.pid"
porta=/dev/ttyUSB0
case "$1" in
  build)
    mkdir -p "$bin"
    gcc -shared -fPIC -O2 -o "$bin/libttyshim.so" "$pasta/ttyshim.c" -ldl || exit 1
    dotnet build "$pasta/VELLAVO/VELLAVO.csproj" -o "$bin" -nologo -v q || exit 1
    ;;
  start)
    shift
    bash "$0" stop
    [ -f "$bin/VELLAVO.exe" ] || bash "$0" build || exit 1
    socat PTY,link=$porta,raw,echo=0 EXEC:"mono $bin/VELLAVO.exe $*" &
    echo $! > "$pid"
    for i in $(seq 100); do [ -e "$porta" ] && break; sleep 0.1; done
    [ -e "$porta" ]
    ;;
  stop)
    [ -f "$pid" ] && kill "$(cat "$pid")" 2>/dev/null
    rm -f "$pid"
    for i in $(seq 50); do [ -e "$porta" ] || break; sleep 0.1; done
    ;;
esac
