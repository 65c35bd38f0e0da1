# Stand-in for the sign-in service: prints a token for a user id and the permissions given after it.
import base64, hmac, json, sys, time

bearer = json.load(open(sys.path[0] + "/../src/appsettings.json"))["Authentication"]["Schemes"]["Bearer"]
encode = lambda data: base64.urlsafe_b64encode(data).rstrip(b"=").decode()
claims = {"sub": sys.argv[1], "permission": sys.argv[2:], "iss": bearer["ValidIssuer"], "aud": bearer["ValidAudience"], "exp": int(time.time()) + 3600}
token = ".".join(encode(json.dumps(part).encode()) for part in ({"alg": "HS256"}, claims))
print(token + "." + encode(hmac.digest(base64.b64decode(bearer["SigningKeys"][0]["Value"]), token.encode(), "sha256")))
