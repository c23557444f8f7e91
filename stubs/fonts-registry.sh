#!/bin/sh
# Stand-in for the Windows font registry key HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts,
# which toolStripFontViewer_Click reads: fills Mono's copy of that key (MONO_REGISTRY_PATH, else
# /etc/mono/registry) from the fonts that fontconfig knows, one value per TrueType or OpenType font
# file, named the way Windows names them ("DejaVu Sans Bold (TrueType)"), the file's name as the value.
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows nt/currentversion/fonts"
mkdir -p "$key"
fc-list -f '%{family[0]}\t%{style[0]}\t%{fontformat}\t%{file}\n' | awk -F '\t' '
	$3 == "TrueType" || $3 == "CFF" {
		name = $1
		if ($2 !~ /^(Regular|Book|Roman|Normal)$/) name = name " " $2
		name = name ($3 == "CFF" ? " (OpenType)" : " (TrueType)")
		n = split($4, path, "/")
		print name "\t" path[n]
	}' | LC_ALL=C sort -u -t "$(printf '\t')" -k 1,1 | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g; s/"/\&quot;/g' | awk -F '\t' '
	BEGIN { print "<values>" }
	{ print "<value name=\"" $1 "\" type=\"string\">" $2 "</value>" }
	END { print "</values>" }' > "$key/values.xml"
