#!/bin/sh
# Stand-in build step: lists every entry point that the API source files (named one a line in the first file) import from the application, one ENTRY(name) line each, into the second file.
# An import names the application by its file name ("garlador..."/"GarlaDor...") or by a constant (016's Application); its name may stand on the line after "extern".
tr '\n' '\0' < "$1" | xargs -0 grep -h -A3 -E 'DllImport\(("[gG]arla|[A-Za-z_])' | tr '\n' ' ' | grep -oE '\bextern\b[^(;]*\(' | grep -oE '[A-Za-z0-9_]+ *\($' | tr -d ' (' | sort -u | sed 's/.*/ENTRY(&)/' > "$2"
