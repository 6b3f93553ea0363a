#!/bin/sh
echo "Calculator started"
