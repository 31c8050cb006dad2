// Stand-in for Microsoft SQL Server, which can't be had here: takes SqlClient's TDS connections on
// 127.0.0.1 and hands each statement on to PostgreSQL, translating only the T-SQL forms that the
// site sends. Arguments: the PostgreSQL connection string, then the port (default 1433).
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    _ = Task.Run(() => Serve(client, args[0]));
}

static void Serve(TcpClient client, string postgres)
{
    using var stream = client.GetStream();
    using var db = new NpgsqlConnection(postgres);
    db.Open();
    NpgsqlTransaction transaction = null;
    while (true)
    {
        var (type, message) = Receive(stream);
        if (type == 0x12)
        {
            // SQL Server answers PRELOGIN with its version and its encryption and other options;
            // this stub sends only the terminator byte, so the client is offered no encryption.
            Send(stream, [0xFF]); // PRELOGIN: no options, so no encryption
            continue;
        }
        // No credentials or database name are read here and every login succeeds with a fixed
        // acknowledgement, whereas SQL Server authenticates the login first.
        if (type == 0x10)
        {
            // LOGINACK (TDS 7.4, version 10.0.1600), ENVCHANGE of the collation, DONE
            Send(stream, Convert.FromHexString("AD0E00017400000402500047000A000640E3080007050904D0003400FD000000000000000000000000"));
            continue;
        }
        var request = new BinaryReader(new MemoryStream(message));
        request.ReadBytes(request.ReadInt32() - 4); // ALL_HEADERS
        var reply = new BinaryWriter(new MemoryStream());
        try
        {
            if (type == 0x0E) // transaction manager request
            {
                var kind = request.ReadInt16();
                if (kind == 5)
                {
                    transaction = db.BeginTransaction();
                }
                else
                {
                    if (kind == 7) transaction.Commit(); else transaction.Rollback();
                    transaction = null;
                }
                Done(reply, 0, 0);
            }
            else
            {
                var command = new NpgsqlCommand { Connection = db, Transaction = transaction };
                if (type == 0x01) // SQL batch
                {
                    command.CommandText = Encoding.Unicode.GetString(request.ReadBytes(message.Length));
                }
                else // RPC: sp_executesql by id, its statement, the declaration, the parameters
                {
                    request.ReadBytes(6);
                    command.CommandText = (string)Parameter(request).Value;
                    Parameter(request);
                    while (request.BaseStream.Position < message.Length)
                    {
                        var (name, value) = Parameter(request);
                        command.Parameters.AddWithValue(name, value);
                    }
                }
                command.CommandText = Translate(command.CommandText);
                Execute(command, reply);
            }
        }
        catch (NpgsqlException e)
        {
            var text = Encoding.Unicode.GetBytes(e.Message);
            reply.BaseStream.SetLength(0);
            reply.Write((byte)0xAA); // ERROR: number, state, class, message, server, procedure, line
            reply.Write((short)(text.Length + 14));
            // Every PostgreSQL failure is reported as error 50000, state 1, class 16, whereas SQL
            // Server sends the number, state and severity of the error that occurred.
            reply.Write(50000);
            reply.Write((byte)1);
            reply.Write((byte)16);
            reply.Write((short)(text.Length / 2));
            reply.Write(text);
            reply.Write((short)0);
            reply.Write(0);
            Done(reply, 2, 0);
        }
        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
    }
}

// [name] to "name", TOP (n) to LIMIT n.
static string Translate(string sql)
{
    sql = Regex.Replace(sql, @"\[(\w+)\]", "\"$1\"");
    var top = Regex.Match(sql, @"TOP \((\d+)\) ");
    return top.Success ? sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value : sql;
}

// Integers go as a 4-byte INTN, everything else as NVARCHAR(MAX).
static void Execute(NpgsqlCommand command, BinaryWriter reply)
{
    using var reader = command.ExecuteReader();
    var columns = reader.FieldCount;
    var integer = new bool[columns];
    long rows = 0;
    if (columns > 0)
    {
        reply.Write((byte)0x81); // COLMETADATA
        reply.Write((short)columns);
        for (var i = 0; i < columns; i++)
        {
            // Only int and long columns keep a numeric type here; every other column, dates and
            // decimals included, reaches the client as NVARCHAR(MAX) text, unlike SQL Server,
            // which describes each column by its own type.
            integer[i] = reader.GetFieldType(i) == typeof(int) || reader.GetFieldType(i) == typeof(long);
            reply.Write(0);
            reply.Write((short)1);
            reply.Write(integer[i] ? [0x26, 4] : Convert.FromHexString("E7FFFF0904D00034"));
            reply.Write((byte)reader.GetName(i).Length);
            reply.Write(Encoding.Unicode.GetBytes(reader.GetName(i)));
        }
    }
    for (; reader.Read(); rows++)
    {
        reply.Write((byte)0xD1); // ROW
        for (var i = 0; i < columns; i++)
        {
            if (integer[i])
            {
                reply.Write((byte)4);
                reply.Write(Convert.ToInt32(reader.GetValue(i)));
                continue;
            }
            var text = Encoding.Unicode.GetBytes(reader.GetValue(i).ToString());
            reply.Write((long)text.Length);
            if (text.Length > 0)
            {
                reply.Write(text.Length);
                reply.Write(text);
            }
            reply.Write(0);
        }
    }
    Done(reply, 0x10, columns > 0 ? rows : reader.RecordsAffected);
}

static void Done(BinaryWriter reply, short status, long count)
{
    reply.Write((byte)0xFD);
    reply.Write(status);
    reply.Write((short)0);
    reply.Write(count);
}

// An RPC parameter: its name, status flags, then an INTN or an NVARCHAR (PLP where its maximum is 0xFFFF).
static (string Name, object Value) Parameter(BinaryReader request)
{
    var name = Encoding.Unicode.GetString(request.ReadBytes(request.ReadByte() * 2));
    request.ReadByte();
    if (request.ReadByte() == 0x26)
    {
        request.ReadBytes(2);
        return (name, request.ReadInt32());
    }
    var plp = request.ReadUInt16() == 0xFFFF;
    request.ReadBytes(5);
    if (!plp)
    {
        var length = request.ReadUInt16();
        return (name, length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(request.ReadBytes(length)));
    }
    if (request.ReadInt64() == -1) return (name, DBNull.Value);
    var text = new MemoryStream();
    for (int length; (length = request.ReadInt32()) > 0;)
    {
        text.Write(request.ReadBytes(length));
    }
    return (name, Encoding.Unicode.GetString(text.ToArray()));
}

static (byte Type, byte[] Message) Receive(Stream stream)
{
    var message = new MemoryStream();
    var header = new byte[8];
    do
    {
        stream.ReadExactly(header);
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        message.Write(body);
    } while ((header[1] & 1) == 0);
    return (header[0], message.ToArray());
}

// In packets of 4096 bytes at most, the last with status 1.
static void Send(Stream stream, byte[] data)
{
    for (var at = 0; at < data.Length; at += 4088)
    {
        var length = Math.Min(4088, data.Length - at);
        stream.Write([4, (byte)(at + length == data.Length ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, 1, 0]);
        stream.Write(data, at, length);
    }
}
