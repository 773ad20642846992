#!/usr/bin/env bash
# Installs what the site needs where it is missing: Debian's Mono FastCGI server and the C# compiler
# that ASP.NET compiles the pages with, nginx and curl; then restores the projects. PostgreSQL is
# db/setup.sh's to install.
set -e
cd "$(dirname "$0")/.."
for tool in fastcgi-mono-server4 mcs nginx curl; do
    command -v $tool >/dev/null || missing=1
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends \
        mono-fastcgi-server4 mono-mcs nginx-light curl
fi
dotnet restore Survey.csproj
dotnet restore tests/SiteTests
