#!/bin/sh
# The help viewer for MONO_HELP_VIEWER. Mono passes one argument, "file.chm::/topic"; xchm opens a
# topic only by its context id, looked up by the topic's name in [MAP] of Welsabex.hhp beside this.
# Without the mime types manager, wx takes .htm for HTML (Debian's mime data also maps it to XHTML).
file=${1%%::*}
name=$(basename "${1##*/}" .htm)
id=$(sed -n "s/^#define $name \([0-9]*\).*/\1/p" "$(dirname "$0")/Welsabex.hhp")
export wx_filesys_no_mimetypesmanager=1
exec xchm ${id:+-c "$id"} "$file"
