# Stand-in for the AI service: answers the OpenAI paths that the chat calls, with no model behind them.
import email.parser, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers["Content-Length"]))
        if self.path.endswith("completions"):
            said = {m["role"]: m["content"] for m in json.loads(body)["messages"]}
            body = json.dumps({"choices": [{"message": {"content": f"{said['system']} heard: {said['user']}"}}]}).encode()
        elif self.path.endswith("transcriptions"):
            form = email.parser.BytesParser().parsebytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + body)
            speech = next(part for part in form.get_payload() if part.get_filename()).get_payload(decode=True)
            body = json.dumps({"text": json.loads(speech)["input"]}).encode()
        # Speech is the request itself, which carries the voice and the text.
        self.send_response(200)
        self.end_headers()
        self.wfile.write(body)

server = HTTPServer(("127.0.0.1", int((sys.argv + ["5100"])[1])), Handler)
print(server.server_port, flush=True)
server.serve_forever()
