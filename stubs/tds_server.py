#!/usr/bin/env python3
"""Stand-in for SQL Server: a small TDS server on 127.0.0.1 with SQLite behind it.

It speaks what the program's System.Data.SqlClient asks for (PRELOGIN, LOGIN7, SQL batches
and sp_executesql RPCs), keeps each catalog in its own SQLite file, creates the tables from
the shipped T-SQL schema (<schema dir>/<catalog>.sql) and turns the program's T-SQL into
SQLite's dialect. Every answer comes from the data; every column is sent as NVARCHAR.

usage: tds_server.py --schema DIR --data DIR [--port N]
"""
import argparse
import os
import re
import socketserver
import sqlite3
import struct
import threading

PACKET = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])


def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def us_varchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def done(token, status, count, curcmd=0xC1):
    return bytes([token]) + struct.pack('<HHQ', status, curcmd, count)


def error_token(msg):
    body = struct.pack('<iBB', 50000, 1, 16) + us_varchar(msg) + b_varchar('stand-in') + b_varchar('') + struct.pack('<i', 1)
    return b'\xAA' + struct.pack('<H', len(body)) + body


def env_change(kind, new, old):
    body = bytes([kind]) + new + old
    return b'\xE3' + struct.pack('<H', len(body)) + body


# ---- T-SQL to SQLite -------------------------------------------------------------------

def _limit_top(sql):
    """select top n ... -> select ... limit n, at the end of the select's own scope."""
    while True:
        m = re.search(r'\bselect\s+top\s+(\d+)\s+', sql, re.I)
        if not m:
            return sql
        n = m.group(1)
        depth, end = 0, len(sql)
        for i in range(m.end(), len(sql)):
            if sql[i] == '(':
                depth += 1
            elif sql[i] == ')':
                if depth == 0:
                    end = i
                    break
                depth -= 1
        body = sql[m.end():end].rstrip().rstrip(';')
        sql = sql[:m.start()] + 'select ' + body + ' limit ' + n + sql[end:]


def translate(sql):
    sql = re.sub(r'\[\s*([^\]]*?)\s*\]', r'"\1"', sql)
    sql = re.sub(r'\bGETDATE\s*\(\s*\)', "datetime('now','localtime')", sql, flags=re.I)
    sql = re.sub(r'\bCONVERT\s*\(\s*n?varchar\s*\(\s*\d+\s*\)\s*,\s*(.+?)\s*,\s*23\s*\)',
                 r'date(\1)', sql, flags=re.I)
    sql = re.sub(r'\b(int|bigint)\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s+primary\s+key',
                 'integer primary key autoincrement', sql, flags=re.I)
    return _limit_top(sql)


def split_statements(sql):
    parts, cur, quote = [], '', False
    for ch in sql:
        if ch == "'":
            quote = not quote
        if ch == ';' and not quote:
            parts.append(cur)
            cur = ''
        else:
            cur += ch
    parts.append(cur)
    return [p for p in parts if p.strip()]


# ---- the server ------------------------------------------------------------------------

class Handler(socketserver.BaseRequestHandler):
    def setup(self):
        self.db = None

    def read_message(self):
        data, kind = b'', None
        while True:
            head = self._recv(8)
            if head is None:
                return None, None
            kind = head[0]
            length = struct.unpack('>H', head[2:4])[0]
            data += self._recv(length - 8) or b''
            if head[1] & 1:
                return kind, data

    def _recv(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def send(self, payload):
        chunks = [payload[i:i + PACKET - 8] for i in range(0, len(payload), PACKET - 8)] or [b'']
        for i, chunk in enumerate(chunks):
            last = i == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', 4, 1 if last else 0, len(chunk) + 8, 0, i + 1 & 0xFF, 0) + chunk)

    def handle(self):
        while True:
            kind, data = self.read_message()
            if kind is None:
                break
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                self.login(data)
            elif kind == 0x01:
                skip = struct.unpack('<I', data[:4])[0]
                self.send(self.run(data[skip:].decode('utf-16-le'), {}, 0xFD))
            elif kind == 0x03:
                self.rpc(data)
            elif kind == 0x06:
                self.send(done(0xFD, 0x20, 0))
            else:
                self.send(done(0xFD, 0, 0))
        if self.db:
            self.db.close()

    def prelogin(self):
        opts = [(0, bytes([14, 0, 0x07, 0xD0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
        offset = len(opts) * 5 + 1
        head, body = b'', b''
        for token, value in opts:
            head += struct.pack('>BHH', token, offset + len(body), len(value))
            body += value
        self.send(head + b'\xFF' + body)

    def login(self, data):
        off, n = struct.unpack('<HH', data[68:72])
        catalog = data[off:off + n * 2].decode('utf-16-le') or 'master'
        self.db = self.server.open(catalog)
        ack = b'\x01' + bytes([0x74, 0, 0, 4]) + b_varchar('stand-in') + bytes([14, 0, 0, 0])
        self.send(env_change(1, b_varchar(catalog), b_varchar('master'))
                  + env_change(7, bytes([5]) + COLLATION, b'\x00')
                  + env_change(4, b_varchar(str(PACKET)), b_varchar(str(PACKET)))
                  + b'\xAD' + struct.pack('<H', len(ack)) + ack
                  + done(0xFD, 0, 0, 0))

    def rpc(self, data):
        pos = struct.unpack('<I', data[:4])[0]
        n = struct.unpack('<H', data[pos:pos + 2])[0]
        pos += 2
        if n == 0xFFFF:
            pos += 2
        else:
            pos += n * 2
        pos += 2
        values = []
        names = []
        while pos < len(data):
            nlen = data[pos]
            names.append(data[pos + 1:pos + 1 + nlen * 2].decode('utf-16-le'))
            pos += 1 + nlen * 2 + 1
            value, pos = self.read_value(data, pos)
            values.append(value)
        sql = values[0]
        params = {name.lstrip('@'): value for name, value in zip(names[2:], values[2:])}
        out = self.run(sql, params, 0xFF)
        self.send(out + b'\x79' + struct.pack('<i', 0) + done(0xFE, 0, 0, 0xE0))

    @staticmethod
    def read_value(data, pos):
        t = data[pos]
        pos += 1
        if t in (0xE7, 0xA7, 0xAD, 0xA5):           # nvarchar, varchar, binary types
            maxlen = struct.unpack('<H', data[pos:pos + 2])[0]
            pos += 2
            if t in (0xE7, 0xA7):
                pos += 5
            enc = 'utf-16-le' if t == 0xE7 else 'latin-1'
            if maxlen == 0xFFFF:                      # PLP (max)
                total = struct.unpack('<Q', data[pos:pos + 8])[0]
                pos += 8
                if total == 0xFFFFFFFFFFFFFFFF:
                    return None, pos
                raw = b''
                while True:
                    size = struct.unpack('<I', data[pos:pos + 4])[0]
                    pos += 4
                    if size == 0:
                        break
                    raw += data[pos:pos + size]
                    pos += size
                return raw.decode(enc), pos
            size = struct.unpack('<H', data[pos:pos + 2])[0]
            pos += 2
            if size == 0xFFFF:
                return None, pos
            return data[pos:pos + size].decode(enc), pos + size
        if t == 0x26:                                 # intn
            pos += 1
            size = data[pos]
            pos += 1
            if size == 0:
                return None, pos
            return int.from_bytes(data[pos:pos + size], 'little', signed=True), pos + size
        if t in (0x63, 0x23):                         # ntext, text
            pos += 4 + 5
            tp = data[pos]
            pos += 1 + tp
            if tp:
                pos += 8
            size = struct.unpack('<i', data[pos:pos + 4])[0]
            pos += 4
            if size < 0:
                return None, pos
            return data[pos:pos + size].decode('utf-16-le' if t == 0x63 else 'latin-1'), pos + size
        raise ValueError('parameter type 0x%02x' % t)

    def run(self, sql, params, done_token):
        out = b''
        statements = split_statements(translate(sql))
        try:
            for i, statement in enumerate(statements):
                more = 1 if i < len(statements) - 1 else 0
                cur = self.db.execute(statement, {k: v for k, v in params.items() if '@' + k in statement})
                if cur.description:
                    rows = cur.fetchall()
                    out += self.result(cur.description, rows)
                    out += done(done_token, 0x10 | more, len(rows))
                else:
                    out += done(done_token, 0x10 | more, max(cur.rowcount, 0), 0xC3)
        except sqlite3.Error as e:
            out += error_token(str(e)) + done(done_token, 0x02, 0)
        return out or done(done_token, 0, 0)

    @staticmethod
    def result(description, rows):
        out = b'\x81' + struct.pack('<H', len(description))
        for col in description:
            out += struct.pack('<IH', 0, 0x09) + b'\xE7' + struct.pack('<H', 8000) + COLLATION + b_varchar(col[0])
        for row in rows:
            out += b'\xD1'
            for value in row:
                if value is None:
                    out += b'\xFF\xFF'
                else:
                    raw = str(value).encode('utf-16-le')[:8000]
                    out += struct.pack('<H', len(raw)) + raw
        return out


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def __init__(self, port, schema, data):
        super().__init__(('127.0.0.1', port), Handler)
        self.schema, self.data = schema, data
        self.lock = threading.Lock()

    def open(self, catalog):
        path = os.path.join(self.data, catalog + '.db')
        with self.lock:
            fresh = not os.path.exists(path)
            db = sqlite3.connect(path, timeout=10, isolation_level=None, check_same_thread=False)
            if fresh:
                script = os.path.join(self.schema, catalog + '.sql')
                if os.path.exists(script):
                    db.executescript(translate(open(script, encoding='utf-8').read()))
        return db


def main():
    p = argparse.ArgumentParser()
    p.add_argument('--port', type=int, default=14330)
    p.add_argument('--schema', required=True)
    p.add_argument('--data', required=True)
    a = p.parse_args()
    os.makedirs(a.data, exist_ok=True)
    Server(a.port, a.schema, a.data).serve_forever()


if __name__ == '__main__':
    main()
