#!/usr/bin/env bash
# Runs the tests as root in a network namespace whose veth adapters stand in for the machine's.
set -eu
dotnet build tests
ns=syntax-test
n="ip -n $ns"
ip netns del $ns 2>/dev/null || true
trap 'ip netns del $ns' EXIT
ip netns add $ns
$n link set lo up
# adapter N ADDRESS...: eN and its peer pN, up
adapter() { $n link add e$1 type veth peer name p$1; $n link set p$1 up; $n link set e$1 up; for a in ${@:2}; do $n addr add $a dev e$1; done; }
adapter 1 192.0.2.10/24 198.51.100.10/24 2001:db8::10/64
$n route add default via 192.0.2.1 dev e1
adapter 2 203.0.113.20/24 192.0.2.10/24
$n route add default via 203.0.113.1 dev e2 metric 100
adapter 3 198.51.100.30/24
$n route add default via 198.51.100.1 dev e3 metric 200
$n link set p3 down # e3 lowerlayerdown, its route stays
adapter 4 203.0.113.40/24
ip netns exec $ns dotnet test tests --no-build
