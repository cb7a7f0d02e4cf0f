#!/bin/sh
# Stops the stand-in application server that start.sh started (by its pid files).
exec "$(dirname "$0")/start.sh" stop
