#!/bin/sh
# The help viewer for MONO_HELP_VIEWER. Mono passes one argument, "file.chm::/" and the windows'
# keyword, "Welsabex.chm::/topic"; xchm opens the topic, the part after the last "::", inside the
# file by its path, as "file:file.chm#xchm:/topic", so the page is read from the .chm itself.
# Without the mime types manager, wx takes .htm for HTML (Debian's mime data also maps it to XHTML).
export wx_filesys_no_mimetypesmanager=1
case $1 in
	*::*) exec xchm "file:${1%%::*}#xchm:${1##*::}" ;;
	*) exec xchm "$1" ;;
esac
