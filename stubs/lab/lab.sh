#!/bin/bash
# The lab for the stand-ins of Ixneren devices (stubs/IxnerenDevice): network namespaces on a private
# subnet that the program's code does not name, joined by a bridge in a namespace of its own, so that
# the program's discovery broadcast (255.255.255.255:55203 from every non-loopback interface) and all its
# traffic reach only the stand-ins. Needs root (ip netns) and mono; build first, outside the lab:
#   dotnet build stubs/IxnerenDevice/IxnerenDevice.csproj -o /tmp/ixdev
# Usage:
#   stubs/lab/lab.sh [-f DEVICES_FILE] [-d 'STAND-IN ARGS']... [-e IxnerenDevice.exe] -- COMMAND [ARGS...]
# Each device line (in the file, one per line, # comments; or each -d) holds the stand-in's arguments,
# e.g. --product Device2G214E --version 50 --serial 20190312000001 --protocol plain --master-password m
# Stand-in N gets 192.168.77.(10+N) (its --ip/--mask unless the line gives them); the program gets .1.
# COMMAND runs in the program's namespace, e.g.  xvfb-run -a mono bin/Rensatix.exe  or  dotnet test ...
# Environment: LAB_NET (default 192.168.77), LAB_NAME (namespace prefix, default rxlab$$),
# LAB_LOGS (stand-in logs, default a temp dir), LAB_VERBOSE=1 (stand-ins trace frames in their logs).
set -euo pipefail

NET=${LAB_NET:-192.168.77}
NAME=${LAB_NAME:-rxlab$$}
EXE=
DEVICES=()
while [ $# -gt 0 ]; do
    case "$1" in
        -f) while IFS= read -r line || [ -n "$line" ]; do
                line="${line%%#*}"
                [ -n "${line//[[:space:]]/}" ] && DEVICES+=("$line")
            done < "$2"; shift 2 ;;
        -d) DEVICES+=("$2"); shift 2 ;;
        -e) EXE=$2; shift 2 ;;
        --) shift; break ;;
        *) echo "usage: $0 [-f FILE] [-d 'ARGS']... [-e IxnerenDevice.exe] -- COMMAND..." >&2; exit 2 ;;
    esac
done
[ $# -gt 0 ] || { echo "no command given" >&2; exit 2; }
[ "$(id -u)" = 0 ] || { echo "needs root (ip netns)" >&2; exit 2; }
if [ -z "$EXE" ]; then
    for e in /tmp/ixdev/IxnerenDevice.exe "$(dirname "$0")"/../IxnerenDevice/bin/*/net48/IxnerenDevice.exe; do
        [ -f "$e" ] && { EXE=$e; break; }
    done
fi
[ -f "$EXE" ] || { echo "IxnerenDevice.exe not found: build it first or give -e" >&2; exit 2; }
LOGS=${LAB_LOGS:-$(mktemp -d /tmp/lab.XXXXXX)}
mkdir -p "$LOGS"

BR=$NAME-br
APP=$NAME-app
PIDS=()
NSS=()

cleanup() {
    # the stand-ins, the command, and whatever they started inside the lab's namespaces (by process id)
    for n in "${NSS[@]}"; do PIDS+=($(ip netns pids "$n" 2>/dev/null)); done
    for p in "${PIDS[@]}"; do kill "$p" 2>/dev/null || true; done
    for p in "${PIDS[@]}"; do wait "$p" 2>/dev/null || true; done
    for n in "${NSS[@]}"; do ip netns del "$n" 2>/dev/null || true; done
}
trap cleanup EXIT
trap 'exit 130' INT TERM

# ns: namespace; index: host part offset; the veth end in the bridge namespace is p<index>
join() {
    local ns=$1 host=$2 idx=$3
    ip netns add "$ns"; NSS+=("$ns")
    ip netns exec "$ns" ip link set lo up
    ip -n "$BR" link add "p$idx" type veth peer name eth0 netns "$ns"
    ip -n "$BR" link set "p$idx" master br0 up
    ip -n "$ns" addr add "$NET.$host/24" dev eth0
    ip -n "$ns" link set eth0 up
}

ip netns add "$BR"; NSS+=("$BR")
ip -n "$BR" link add br0 type bridge
ip -n "$BR" link set br0 up
join "$APP" 1 0
# a route for the broadcasts of sockets bound to no address (EthBootIxnerenConnection's boot discovery); it stays on the bridge
ip -n "$APP" route add default dev eth0

i=0
for line in "${DEVICES[@]}"; do
    i=$((i + 1))
    host=$((10 + i))
    join "$NAME-dev$i" "$host" "$i"
    eval "args=($line)"
    extra=()
    [[ " $line " == *" --ip "* ]] || extra+=(--ip "$NET.$host")
    [[ " $line " == *" --mask "* ]] || extra+=(--mask 255.255.255.0)
    [ "${LAB_VERBOSE:-}" = 1 ] && extra+=(--verbose)
    ip netns exec "$NAME-dev$i" mono "$EXE" "${args[@]}" "${extra[@]}" > "$LOGS/dev$i.log" 2>&1 &
    PIDS+=($!)
    echo "stand-in $i at $NET.$host: $line (log $LOGS/dev$i.log)"
done

# wait for every stand-in to say it is ready
for n in $(seq 1 "$i"); do
    for t in $(seq 1 100); do
        grep -q '^ready' "$LOGS/dev$n.log" 2>/dev/null && break
        if ! kill -0 "${PIDS[$((n - 1))]}" 2>/dev/null || [ "$t" = 100 ]; then
            echo "stand-in $n did not start:" >&2; cat "$LOGS/dev$n.log" >&2; exit 1
        fi
        sleep 0.1
    done
done

echo "program namespace $APP at $NET.1: $*"
# RENSATIX_LAB tells the device tests that they run in the lab (outside it they refuse to run)
RENSATIX_LAB=$NAME ip netns exec "$APP" "$@" <&0 &
PIDS+=($!)
set +e
wait $!
rc=$?
set -e
exit $rc
