#!/bin/sh
# Stand-in for what a Windows host holds: seeds Mono's emulated registry (the folder that
# MONO_REGISTRY_PATH names) with HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full,
# Install=1 and Version 4.8, where the installer looks for .NET Framework 4.5 or newer.
# Usage: seed-dotnet-key.sh REGISTRY_FOLDER
set -e
key="$1/LocalMachine/software/microsoft/net framework setup/ndp/v4/full"
mkdir -p "$key"
cat > "$key/values.xml" <<'XML'
<values>
<value name="Install" type="int">1</value>
<value name="Version" type="string">4.8.04084</value>
</values>
XML
