#!/bin/sh
# Builds the program and starts it under Mono on a rights file: the one given as the argument,
# else ~/.UserAdministrator2/Rights.xml. A missing file starts with empty data; Save creates it.
set -e
cd "$(dirname "$0")"
dotnet build src/UserAdministrator2.csproj -nologo -v quiet
out="$PWD/src/bin/Debug/net48"
rights=$(realpath -m "${1:-$HOME/.UserAdministrator2/Rights.xml}")
mkdir -p "$(dirname "$rights")"
# The program reads the rights file's name from the machine registry; Mono keeps it in files
# below MONO_REGISTRY_PATH, here a folder of the build's own.
key="$out/registry/LocalMachine/software/alralio/useradministration"
mkdir -p "$key"
printf '<values><value name="RightsFile" type="string">%s</value></values>\n' "$rights" > "$key/values.xml"
# The rights folder .\ApplicationData is found from the exe's folder, with Windows paths mapped.
cd "$out"
MONO_IOMAP=all MONO_REGISTRY_PATH="$out/registry" exec mono UserAdministrator2.exe
