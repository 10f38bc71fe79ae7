#!/usr/bin/env bash
# Builds every part into bin/ and runs the xunit tests under Mono inside Xvfb.
# Needs the SQL Server stand-in running (see README); .ci/run starts it.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build oXRecepcija.slnx -nologo -v q -clp:ErrorsOnly
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
# The runner sits beside the program so Application.StartupPath is bin/, as for the program.
cp -f "$runner"/* bin/
# The language service reads Language/<program name>/; under the runner that name is xunit.console.
mkdir -p bin/Language/xunit.console && cp -f bin/Language/oXRecepcija/* bin/Language/xunit.console/
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/xunit.console.exe bin/oXRecepcija.Tests.dll -noappdomain -noshadow "$@"
