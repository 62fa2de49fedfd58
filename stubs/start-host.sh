# Sourced by run-tests.sh and start.sh: starts the stand-in service host (licence service and
# content service) on 127.0.0.1:8731 with its store in out/stubstore, stops it when the caller exits,
# and waits until it answers.
STUB_STORE="$(pwd)/out/stubstore"
export STUB_STORE
mkdir -p "$STUB_STORE"
mono out/bin/ServiceHost/ServiceHost.exe 8731 "$STUB_STORE" > out/servicehost.log 2>&1 &
HOST_PID=$!
trap 'kill $HOST_PID 2>/dev/null' EXIT
for i in $(seq 1 60); do
  curl -s -o /dev/null "http://127.0.0.1:8731/" && break
  sleep 0.5
done
