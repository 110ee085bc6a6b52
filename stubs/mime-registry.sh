#!/bin/bash
# Stand-in for the Windows registry's MIME database: fills Mono's own registry from
# /etc/mime.types (see mime-registry.cs).
exec csharp "$(dirname "$0")/mime-registry.cs"
