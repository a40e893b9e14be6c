#!/usr/bin/env bash
# Builds everything, starts the site on its own port for the page tests, runs every test under
# Xvfb (the design-time tests open WinForms windows), then stops the site.
set -u
root=$(cd "$(dirname "$0")" && pwd)
port=${TEST_PORT:-8091}
dotnet build "$root/tests/Tests.csproj" -nologo -v q || exit 1
"$root/site.sh" start "$port" || exit 1
trap '"$root/site.sh" stop "$port"' EXIT
# -noreset: the test host connects to X, disconnects and connects again; a server that resets
# when its last client leaves can refuse the second connection.
SITE_URL="http://127.0.0.1:$port/" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" dotnet test "$root/tests/Tests.csproj" --no-build "$@"
