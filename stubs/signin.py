# Stand-in for the sign-in service: prints a token for a user id and the permissions after it.
import base64, hashlib, hmac, json, os, sys, time

bearer = json.load(open(os.path.join(os.path.dirname(__file__), "../src/appsettings.json")))["Authentication"]["Schemes"]["Bearer"]
encode = lambda data: base64.urlsafe_b64encode(data).rstrip(b"=").decode()
part = lambda claims: encode(json.dumps(claims).encode())
claims = {"sub": sys.argv[1], "permission": sys.argv[2:], "iss": bearer["ValidIssuer"], "aud": bearer["ValidAudience"], "exp": int(time.time()) + 3600}
unsigned = part({"alg": "HS256", "typ": "JWT"}) + "." + part(claims)
key = base64.b64decode(bearer["SigningKeys"][0]["Value"])
print(unsigned + "." + encode(hmac.new(key, unsigned.encode(), hashlib.sha256).digest()))
