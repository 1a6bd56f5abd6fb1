#!/bin/sh
# The installer's part: the files the start-up check looks for, under their placeholder names
# (the program's strings are hidden, see README), and the licence file with e-mail and key empty.
# Usage: install.sh <folder of the exe> [product name]
set -e
exe_dir=$1
data_dir="${XDG_CONFIG_HOME:-$HOME/.config}/${2:-JPG to Word Converter}/_6540|*"
mkdir -p "$data_dir"
for n in 6586 6616 6652 6686 6718 6742 6766; do touch "$exe_dir/_$n|*"; done
for n in 6794 6854 6880 6908 6932 6958 6982 7004 7028 7052 7078 7106 7134 7160 7188 7216 7242; do touch "$data_dir/_$n|*"; done
[ -f "$data_dir/_7270|*" ] || echo '<licence><_7296 /><_7312 /></licence>' > "$data_dir/_7270|*"
