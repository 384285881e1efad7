#!/bin/sh
# Makes the relay's certificate on this machine: a local CA (trusted by Mono through cert-sync --user) and a
# certificate for the relay's hosts signed by it, as <folder>/relay.pfx (empty password). Run once:
#   sh stubs/WebHookRelay/certificado.sh /tmp/meldevel/relay-cert
set -e
d=${1:-/tmp/meldevel/relay-cert}
mkdir -p "$d" && cd "$d"
[ -f relay.pfx ] && exit 0
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=MeldeVel stand-in CA $(date +%s%N)" -keyout ca.key -out ca.crt \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=webhook.servico.example" -keyout relay.key -out relay.csr 2>/dev/null
printf 'subjectAltName=DNS:webhook.servico.example,DNS:webhook-stg.servico.example\nextendedKeyUsage=serverAuth\n' > relay.ext
openssl x509 -req -in relay.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 -extfile relay.ext -out relay.crt 2>/dev/null
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey relay.key -in relay.crt -certfile ca.crt -passout pass: -out relay.pfx
# cert-sync makes the user store hold exactly the list it is given: the certificates already there go in with ours.
cat "$HOME"/.config/.mono/new-certs/Trust/*.0 ca.crt > confiaveis.crt 2>/dev/null || cp ca.crt confiaveis.crt
cert-sync --user confiaveis.crt >/dev/null
