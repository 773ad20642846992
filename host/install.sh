#!/usr/bin/env bash
# Installs what the site needs where it is missing: Debian's Mono FastCGI server and the C# compiler
# that ASP.NET compiles the pages with, nginx, PostgreSQL and curl; then restores the projects.
set -e
cd "$(dirname "$0")/.."
for tool in fastcgi-mono-server4 mcs nginx pg_ctlcluster curl; do
    command -v $tool >/dev/null || missing=1
done
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends \
        mono-fastcgi-server4 mono-mcs nginx-light postgresql curl
fi
dotnet restore Survey.csproj
dotnet restore tests/SiteTests
