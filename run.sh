#!/usr/bin/env bash
# One entry point: ./run.sh test | start | stop  (see README.md)
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

build() { dotnet build WelleLia.sln -v q -nologo "$@"; }

case "${1:-}" in
  test)
    build || exit 1
    dotnet test tests/Torlatix.WelleLia.Tests --no-build -nologo; rc=$?
    exit $rc ;;
  start)
    build || exit 1 ;;
  stop) ;;
  *) echo "usage: ./run.sh test|start|stop"; exit 2 ;;
esac
