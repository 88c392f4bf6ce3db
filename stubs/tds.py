# Stand-in for SQL Server: the part of TDS 7.4 that Data.GetDataset uses, on localhost port 1433, running the SQL in SQLite.
import socket, sqlite3, struct, threading


def u(s):
    return s.encode('utf-16le')


def done(status, count=0):
    return struct.pack('<BHHQ', 0xFD, status, 0, count)


def answer(con, t, p):
    if t == 0x12:
        return b'\0\0\x0b\0\x06\x01\0\x11\0\x01\xff\x10\0\0\0\0\0\x02'
    if t == 0x10:
        return b'\xad\x0a\0\x01\x74\0\0\x04\0\x10\0\0\0' + done(0)
    p = p[struct.unpack('<I', p[:4])[0]:]
    try:
        cur = con.execute(p.decode('utf-16le') if t == 1 else 'SELECT * FROM [%s]' % p[2:2 + 2 * p[0]].decode('utf-16le'))
    except sqlite3.Error as e:
        m = u(str(e))
        r = struct.pack('<iBBH', 50000, 1, 16, len(m) // 2) + m + bytes(6)
        return struct.pack('<BH', 0xAA, len(r)) + r + done(2)
    if not cur.description:
        return done(0)
    a = struct.pack('<BH', 0x81, len(cur.description))
    for d in cur.description:
        a += b'\0\0\0\0\x01\0\xe7\x40\x1f\x09\x04\xd0\0\x34' + bytes([len(d[0])]) + u(d[0])
    rows = cur.fetchall()
    for row in rows:
        a += b'\xd1'
        for v in row:
            a += b'\xff\xff' if v is None else struct.pack('<H', len(u(str(v)))) + u(str(v))
    return a + done(0x10, len(rows))


def serve(c):
    f = c.makefile('rb')
    con = sqlite3.connect('test.db', isolation_level=None)
    while True:
        p = b''
        h = b'\0\0'
        while not h[1] & 1:
            h = f.read(8)
            if len(h) < 8:
                return
            p += f.read(h[2] * 256 + h[3] - 8)
        a = answer(con, h[0], p)
        while a:
            b, a = a[:4000], a[4000:]
            c.sendall(struct.pack('>BBHI', 4, not a, len(b) + 8, 0) + b)


s = socket.create_server(('localhost', 1433))
while True:
    threading.Thread(target=serve, args=(s.accept()[0],)).start()
