// Stand-in for SQL Server, which can't be had here: a small TDS 7.4 listener on 127.0.0.1 that
// System.Data.SqlClient logs in to (no encryption; only the users it is given, others are refused
// with error 18456). Each RPC (stored procedure call) is handed on to the PostgreSQL function of
// the same name with the same named parameters (one sent as "default", a client's CLR null, is
// left out, so the function's default applies or the call fails as SQL Server's would):
// a set-returning function answers a result set, one returning an integer answers the RETURN
// status (@RETURN_VALUE), and a row whose columns are named like OUTPUT parameters answers those
// (@RETURN_VALUE2). A failing or missing function answers an error. Plain SQL batches (SET ...)
// are accepted and answered with DONE.
//   dotnet SqlServerStandIn.dll --port 14330 --pg "Host=127.0.0.1;Port=55432;Username=postgres;Database=edys" --user name:password [--user ...]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

static class Program
{
    public static NpgsqlDataSource Database;
    public static readonly Dictionary<string, string> Users = new();

    static void Main(string[] args)
    {
        int port = 14330;
        string pg = "Host=127.0.0.1;Port=55432;Username=postgres;Database=edys";
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            if (args[i] == "--pg") pg = args[i + 1];
            if (args[i] == "--user") Users[args[i + 1].Split(':')[0]] = args[i + 1].Substring(args[i + 1].IndexOf(':') + 1);
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Database = NpgsqlDataSource.Create(pg);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection: reads TDS messages and answers them.</summary>
class Session
{
    const byte Tabular = 0x04;
    // Turkish_CI_AS: LCID 0x041F (code page 1254), case, kana and width insensitive.
    static readonly byte[] Collation = { 0x1F, 0x04, 0xD0, 0x00, 0x00 };
    static readonly ConcurrentDictionary<string, (bool set, string type)> Functions = new();
    static readonly Regex Identifier = new("^[A-Za-z_][A-Za-z0-9_]*$");

    readonly TcpClient client;
    readonly NetworkStream stream;
    int packetSize = 4096;

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            using (client)
            {
                while (true)
                {
                    var (type, data) = ReadMessage();
                    if (type < 0) return;
                    switch (type)
                    {
                        case 0x12: Send(PreLoginResponse()); break;
                        case 0x10: Send(LoginResponse(data)); break;
                        case 0x03: Send(Rpc(data)); break;
                        case 0x06: Send(Done(0xFD, 0x20, 0)); break;
                        // Every other message, SQL batch text included, is not run: it answers a
                        // bare DONE, so a query sent as text gets no rows back and changes
                        // nothing, unlike SQL Server.
                        default: Send(Done(0xFD, 0, 0)); break;
                    }
                }
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
    }

    (int type, byte[] data) ReadMessage()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        int type;
        while (true)
        {
            if (!ReadExactly(header, 8)) return (-1, null);
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(body, body.Length)) return (-1, null);
            data.Write(body);
            if ((header[1] & 0x01) != 0) return (type, data.ToArray());
        }
    }

    bool ReadExactly(byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0) return false;
        return true;
    }

    void Send(byte[] message)
    {
        int chunk = packetSize - 8, packetId = 1;
        for (int offset = 0; offset < message.Length || offset == 0; offset += chunk)
        {
            int length = Math.Min(chunk, message.Length - offset);
            bool last = offset + length >= message.Length;
            var packet = new byte[length + 8];
            packet[0] = Tabular;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = (byte)packetId++;
            Array.Copy(message, offset, packet, 8, length);
            stream.Write(packet);
            if (last) break;
        }
    }

    static byte[] PreLoginResponse()
    {
        // Options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data.
        byte[][] values = { new byte[] { 16, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        var w = new BinaryWriter(new MemoryStream());
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.Write((byte)i);
            w.Write((byte)(offset >> 8)); w.Write((byte)offset);
            w.Write((byte)0); w.Write((byte)values[i].Length);
            offset += values[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var value in values) w.Write(value);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    byte[] LoginResponse(byte[] login)
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(login, 8), 512, 32767);
        var w = new BinaryWriter(new MemoryStream());
        // LOGIN7: offset and length (in characters) of the user name at 40, of the password at 44;
        // each password byte has its nibbles swapped, then XOR 0xA5.
        string user = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 40), 2 * BitConverter.ToUInt16(login, 42));
        byte[] password = login.Skip(BitConverter.ToUInt16(login, 44)).Take(2 * BitConverter.ToUInt16(login, 46))
            .Select(b => (byte)((b ^ 0xA5) << 4 & 0xF0 | (b ^ 0xA5) >> 4)).ToArray();
        if (!Program.Users.TryGetValue(user, out string expected) || expected != Encoding.Unicode.GetString(password))
        {
            Error(w, 18456, 1, 14, "Login failed for user '" + user + "'.", "");
            w.Write(Done(0xFD, 0x02, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }
        // The database change always names edys, whatever database the login asked for, and the
        // rest of this answer is fixed, where SQL Server reports the login's database and its own
        // settings.
        EnvChange(w, 1, "edys", "master");
        Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
        Token(w, 0xAD, t =>
        {
            t.Write((byte)1);
            t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(t, "Microsoft SQL Server");
            t.Write(new byte[] { 16, 0, 0x10, 0 });
        });
        EnvChange(w, 4, packetSize.ToString(), packetSize.ToString());
        w.Write(Done(0xFD, 0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static void EnvChange(BinaryWriter w, byte type, string value, string old)
    {
        Token(w, 0xE3, t => { t.Write(type); BVarChar(t, value); BVarChar(t, old); });
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var t = new BinaryWriter(new MemoryStream());
        body(t);
        var bytes = ((MemoryStream)t.BaseStream).ToArray();
        w.Write(token);
        w.Write((ushort)bytes.Length);
        w.Write(bytes);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    static byte[] Done(byte token, ushort status, long count)
    {
        var w = new BinaryWriter(new MemoryStream());
        w.Write(token);
        w.Write(status);
        w.Write((ushort)0xE0);
        w.Write(count);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    class Parameter
    {
        public string Name;
        public bool Output;
        /// <summary>Sent with the default-value flag (a client's CLR null): left out, as SQL Server uses the procedure's default.</summary>
        public bool Default;
        public object Value;
    }

    byte[] Rpc(byte[] data)
    {
        var r = new Reader(data);
        r.Position = (int)r.UInt32();
        int nameLength = r.UInt16();
        // A procedure sent by number rather than by name is looked up as sp_ followed by that
        // number, where SQL Server runs its built-in procedure of that number.
        string procedure = nameLength == 0xFFFF ? "sp_" + r.UInt16() : r.Text(nameLength);
        r.UInt16();
        var parameters = new List<Parameter>();
        while (r.Position < data.Length && data[r.Position] != 0xFF && data[r.Position] != 0x80)
        {
            var p = new Parameter { Name = r.Text(r.Byte()) };
            byte status = r.Byte();
            p.Output = (status & 0x01) != 0;
            p.Default = (status & 0x02) != 0;
            p.Value = r.Value();
            parameters.Add(p);
        }

        var w = new BinaryWriter(new MemoryStream());
        try
        {
            var body = new BinaryWriter(new MemoryStream());
            // Only the last dotted part, brackets trimmed, names the function: dbo.iFaxGelen and
            // [x].[iFaxGelen] both call iFaxGelen, as schemas are not kept apart here.
            Call(body, procedure.Split('.').Last().Trim('[', ']'), parameters);
            w.Write(((MemoryStream)body.BaseStream).ToArray());
            w.Write(Done(0xFE, 0, 0));
        }
        catch (Exception ex) when (ex is NpgsqlException || ex is ArgumentException)
        {
            var error = ex as PostgresException;
            // A PostgreSQL error is answered as number 50000 with its own text and any other
            // caught failure as 2812, where SQL Server gives each error its own number.
            Error(w, error == null ? 2812 : 50000, 1, 16, error?.MessageText ?? ex.Message, procedure);
            w.Write(Done(0xFE, 0x02, 0));
        }
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    /// <summary>An ERROR token: number, state, class (severity), the text, this server and the procedure.</summary>
    static void Error(BinaryWriter w, int number, byte state, byte severity, string text, string procedure)
    {
        Token(w, 0xAA, t =>
        {
            t.Write(number);
            t.Write(state);
            t.Write(severity);
            t.Write((ushort)text.Length);
            t.Write(Encoding.Unicode.GetBytes(text));
            BVarChar(t, "127.0.0.1");
            BVarChar(t, procedure);
            // The line number sent is always 1, where SQL Server gives the line that failed.
            t.Write(1);
        });
    }

    static void Call(BinaryWriter w, string procedure, List<Parameter> parameters)
    {
        var names = parameters.Select(p => p.Name.TrimStart('@')).Append(procedure);
        // A procedure or parameter name with any character beyond letters, digits and underscore
        // is refused as not found, though SQL Server accepts such names in brackets.
        if (!names.All(n => Identifier.IsMatch(n)))
            throw new ArgumentException("Could not find stored procedure '" + procedure + "'.");
        // pg_proc is matched by the lower-cased name alone and one row is taken, so schemas and
        // overloads are not told apart; a found function stays cached for the life of the process,
        // while a missing one is dropped again so a later call looks it up anew.
        var function = Functions.GetOrAdd(procedure.ToLowerInvariant(), name =>
        {
            using var lookup = Program.Database.CreateCommand("SELECT proretset, prorettype::regtype::text FROM pg_proc WHERE proname = $1 LIMIT 1");
            lookup.Parameters.Add(new NpgsqlParameter { Value = name });
            using var found = lookup.ExecuteReader();
            if (!found.Read()) return (false, null);
            return (found.GetBoolean(0), found.GetString(1));
        });
        if (function.type == null)
        {
            Functions.TryRemove(procedure.ToLowerInvariant(), out _);
            throw new ArgumentException("Could not find stored procedure '" + procedure + "'.");
        }

        var inputs = parameters.Where(p => !p.Output && !p.Default).ToList();
        using var command = Program.Database.CreateCommand("SELECT * FROM " + procedure + "(" +
            string.Join(", ", inputs.Select((p, i) => p.Name.TrimStart('@') + " => $" + (i + 1))) + ")");
        // Every input goes as text of unknown type for PostgreSQL to read by the function's
        // parameter types, so a text it cannot read fails as a PostgreSQL error rather than by SQL
        // Server's conversion rules.
        foreach (var p in inputs)
            command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)ToText(p.Value) ?? DBNull.Value });

        using var reader = command.ExecuteReader();
        var outputs = parameters.Select((p, i) => (p, i)).Where(x => x.p.Output).ToList();
        if (function.type == "void")
        {
            while (reader.Read()) { }
            w.Write((byte)0x79); w.Write(0);
        }
        else if (!function.set && (function.type == "integer" || function.type == "smallint" || function.type == "bigint"))
        {
            // An integer function answers its status only: OUTPUT parameters of the call get no
            // value back, and a NULL or empty result gives status 0.
            int status = reader.Read() && !reader.IsDBNull(0) ? Convert.ToInt32(reader.GetValue(0)) : 0;
            w.Write((byte)0x79); w.Write(status);
        }
        else if (outputs.Count > 0)
        {
            bool row = reader.Read();
            w.Write((byte)0x79); w.Write(0);
            foreach (var (p, ordinal) in outputs)
            {
                // An OUTPUT parameter with no column of its name answers NULL, as every one does
                // when the function gives no row; the status sent with them is always 0.
                int column = Enumerable.Range(0, reader.FieldCount).FirstOrDefault(c => string.Equals(reader.GetName(c), p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase), -1);
                Type type = column < 0 ? typeof(string) : reader.GetFieldType(column);
                object value = row && column >= 0 ? reader.GetValue(column) : DBNull.Value;
                w.Write((byte)0xAC);
                w.Write((ushort)ordinal);
                BVarChar(w, p.Name);
                w.Write((byte)0x01);
                w.Write(0);
                w.Write((ushort)0x0001);
                TypeInfo(w, type);
                WriteValue(w, type, value);
            }
        }
        else
        {
            var types = Enumerable.Range(0, reader.FieldCount).Select(reader.GetFieldType).ToArray();
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                TypeInfo(w, types[c]);
                BVarChar(w, reader.GetName(c));
            }
            long rows = 0;
            while (reader.Read())
            {
                rows++;
                w.Write((byte)0xD1);
                for (int c = 0; c < types.Length; c++) WriteValue(w, types[c], reader.GetValue(c));
            }
            w.Write(Done(0xFF, 0x11, rows));
            w.Write((byte)0x79); w.Write(0);
        }
    }

    static string ToText(object value) => value switch
    {
        null or DBNull => null,
        bool b => b ? "true" : "false",
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
        TimeSpan t => t.ToString("c", CultureInfo.InvariantCulture),
        byte[] bytes => "\\x" + Convert.ToHexString(bytes),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString()
    };

    static void TypeInfo(BinaryWriter w, Type type)
    {
        if (type == typeof(byte)) { w.Write((byte)0x26); w.Write((byte)1); }
        else if (type == typeof(short)) { w.Write((byte)0x26); w.Write((byte)2); }
        else if (type == typeof(int)) { w.Write((byte)0x26); w.Write((byte)4); }
        else if (type == typeof(long)) { w.Write((byte)0x26); w.Write((byte)8); }
        else if (type == typeof(bool)) { w.Write((byte)0x68); w.Write((byte)1); }
        else if (type == typeof(float) || type == typeof(double) || type == typeof(decimal)) { w.Write((byte)0x6D); w.Write((byte)8); }
        else if (type == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
        else if (type == typeof(TimeSpan)) { w.Write((byte)0x29); w.Write((byte)7); }
        else if (type == typeof(Guid)) { w.Write((byte)0x24); w.Write((byte)16); }
        else if (type == typeof(byte[])) { w.Write((byte)0xA5); w.Write((ushort)0xFFFF); }
        else { w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); }
    }

    static void WriteValue(BinaryWriter w, Type type, object value)
    {
        bool isNull = value == null || value is DBNull;
        if (type == typeof(byte[]) || !(type.IsValueType))
        {
            if (isNull) { w.Write(ulong.MaxValue); return; }
            var bytes = value as byte[] ?? Encoding.Unicode.GetBytes(value is string s ? s : value.ToString());
            w.Write((ulong)bytes.Length);
            if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
            w.Write(0);
            return;
        }
        if (isNull) { w.Write((byte)0); return; }
        switch (value)
        {
            case byte b: w.Write((byte)1); w.Write(b); break;
            case short s: w.Write((byte)2); w.Write(s); break;
            case int i: w.Write((byte)4); w.Write(i); break;
            case long l: w.Write((byte)8); w.Write(l); break;
            case bool b: w.Write((byte)1); w.Write((byte)(b ? 1 : 0)); break;
            case float or double or decimal: w.Write((byte)8); w.Write(Convert.ToDouble(value)); break;
            case DateTime d:
                w.Write((byte)8);
                w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                break;
            case TimeSpan t:
                w.Write((byte)5);
                w.Write(BitConverter.GetBytes(t.Ticks), 0, 5);
                break;
            case Guid g: w.Write((byte)16); w.Write(g.ToByteArray()); break;
        }
    }

    /// <summary>Reads the parts of an RPC request: little-endian numbers, UTF-16 names, typed values.</summary>
    class Reader
    {
        readonly byte[] data;
        public int Position;

        public Reader(byte[] data) { this.data = data; }

        public byte Byte() => data[Position++];
        public ushort UInt16() { Position += 2; return BitConverter.ToUInt16(data, Position - 2); }
        public uint UInt32() { Position += 4; return BitConverter.ToUInt32(data, Position - 4); }
        public byte[] Bytes(int count) { Position += count; return data.AsSpan(Position - count, count).ToArray(); }
        public string Text(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
                    Byte();
                    return Fixed(type, Byte());
                case 0x30: return Fixed(0x26, 1);
                case 0x34: return Fixed(0x26, 2);
                case 0x38: return Fixed(0x26, 4);
                case 0x7F: return Fixed(0x26, 8);
                case 0x32: return Fixed(0x68, 1);
                case 0x3E: return Fixed(0x6D, 8);
                case 0x3D: return Fixed(0x6F, 8);
                case 0x6A: case 0x6C:
                {
                    Byte(); Byte();
                    int scale = Byte(), length = Byte();
                    if (length == 0) return DBNull.Value;
                    bool positive = Byte() == 1;
                    var magnitude = new System.Numerics.BigInteger(Bytes(length - 1), isUnsigned: true);
                    return (positive ? 1 : -1) * (decimal)magnitude / (decimal)Math.Pow(10, scale);
                }
                case 0x28:
                    return Byte() == 0 ? DBNull.Value : new DateTime(1, 1, 1).AddDays(Int24());
                case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = Byte(), length = Byte();
                    if (length == 0) return DBNull.Value;
                    int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var time = Bytes(timeLength).Concat(new byte[8 - timeLength]).ToArray();
                    var ticks = TimeSpan.FromTicks(BitConverter.ToInt64(time) * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) return ticks;
                    var value = new DateTime(1, 1, 1).AddDays(Int24()).Add(ticks);
                    if (type == 0x2B) Bytes(2);
                    return value;
                }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                {
                    int max = UInt16();
                    var encoding = type >= 0xE7 ? Encoding.Unicode : Encoding.GetEncoding(Bytes(5)[0] == 0x1F ? 1254 : 1252);
                    if (type >= 0xE7) Bytes(5);
                    var bytes = max == 0xFFFF ? Plp() : Sized(UInt16(), 0xFFFF);
                    return bytes == null ? DBNull.Value : encoding.GetString(bytes);
                }
                case 0xA5: case 0xAD:
                {
                    int max = UInt16();
                    var bytes = max == 0xFFFF ? Plp() : Sized(UInt16(), 0xFFFF);
                    return bytes == null ? DBNull.Value : bytes;
                }
                case 0x23: case 0x63: case 0x22:
                {
                    UInt32();
                    var encoding = type == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(1254);
                    if (type != 0x22) Bytes(5);
                    var bytes = Sized(UInt32(), 0xFFFFFFFF);
                    if (bytes == null) return DBNull.Value;
                    return type == 0x22 ? bytes : encoding.GetString(bytes);
                }
                case 0xF1:
                {
                    if (Byte() == 1) { Text(Byte()); Text(Byte()); Text(UInt16()); }
                    var bytes = Plp();
                    return bytes == null ? DBNull.Value : Encoding.Unicode.GetString(bytes);
                }
                default:
                    throw new ArgumentException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        int Int24() { var b = Bytes(3); return b[0] | b[1] << 8 | b[2] << 16; }

        byte[] Sized(uint length, uint nullLength) => length == nullLength ? null : Bytes((int)length);

        byte[] Plp()
        {
            Position += 8;
            if (BitConverter.ToUInt64(data, Position - 8) == ulong.MaxValue) return null;
            var bytes = new MemoryStream();
            for (uint chunk; (chunk = UInt32()) != 0;) bytes.Write(Bytes((int)chunk));
            return bytes.ToArray();
        }

        object Fixed(byte type, int length)
        {
            if (length == 0) return DBNull.Value;
            var b = Bytes(length);
            switch (type)
            {
                case 0x26: return length == 1 ? b[0] : length == 2 ? BitConverter.ToInt16(b) : length == 4 ? BitConverter.ToInt32(b) : (object)BitConverter.ToInt64(b);
                case 0x68: return b[0] != 0;
                case 0x6D: return length == 4 ? BitConverter.ToSingle(b) : (object)BitConverter.ToDouble(b);
                case 0x24: return new Guid(b);
                default:
                    if (length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks((long)(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
            }
        }
    }
}
