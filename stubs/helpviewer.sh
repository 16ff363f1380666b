#!/bin/sh
# Stand-in for the help viewer, a program outside this one. Mono's Help.ShowHelp starts the program
# that MONO_HELP_VIEWER names with the help file's path; this shows which file it was asked to open.
echo "help viewer: asked to open $1"
