#!/bin/sh
echo "OMEN Command Center started"
