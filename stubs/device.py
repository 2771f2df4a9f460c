#!/usr/bin/env python3
"""Stand-in for the network device that Write Default configures: it listens on the address and
port given on its command line (default 127.0.0.1 57188), keeps the KEY=value pairs each line
sends, and answers with all the settings it now holds in the same form."""
import socketserver
import sys

settings = {}


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        for line in self.rfile:
            for pair in line.decode('ascii').strip().split(','):
                if '=' in pair:
                    key, value = pair.split('=', 1)
                    settings[key] = value
            answer = ','.join(key + '=' + value for key, value in settings.items())
            self.wfile.write((answer + '\r\n').encode('ascii'))


if __name__ == '__main__':
    host = sys.argv[1] if len(sys.argv) > 1 else '127.0.0.1'
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 57188
    socketserver.TCPServer.allow_reuse_address = True
    with socketserver.TCPServer((host, port), Handler) as server:
        print('listening on %s:%d' % (host, port), flush=True)
        server.serve_forever()
