# Stand-in for the AI service: answers the OpenAI paths the chat uses, with no model behind them.
import email.parser, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers["Content-Length"]))
        if self.path.endswith("/chat/completions"):
            said = {m["role"]: m["content"] for m in json.loads(body)["messages"]}
            message = {"role": "assistant", "content": f"{said['system']} heard: {said['user']}"}
            self.reply(json.dumps({"id": "1", "object": "chat.completion", "created": 0, "model": "stub",
                "choices": [{"index": 0, "message": message, "finish_reason": "stop"}]}).encode())
        elif self.path.endswith("/audio/speech"):
            request = json.loads(body)
            self.reply(f"{request['voice']}:{request['input']}".encode())
        else:
            form = email.parser.BytesParser().parsebytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + body)
            audio = next(p for p in form.get_payload() if p.get_filename()).get_payload(decode=True)
            self.reply(json.dumps({"text": audio.decode().split(":", 1)[1]}).encode())

    def reply(self, data):
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 5100), Handler).serve_forever()
