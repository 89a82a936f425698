// SQL Server stand-in: a TDS server that hands the SQL to PostgreSQL (through Npgsql), used because
// SQL Server can't be had here. It accepts the logins Mono's System.Data.SqlClient makes, runs SQL
// batches, sp_executesql RPCs and transaction requests, translates the T-SQL (Translator.cs) and
// answers with the column types SQL Server would report.
//   dotnet run --project stubs/SqlServer -- <port> [<PostgreSQL connection string>] [--script CATALOG=file.sql ...]
// Each --script runs its T-SQL file in that catalog before the port opens.
// TDS_LOG=1 logs each incoming T-SQL text and the PostgreSQL SQL it became to stderr.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

public static class Program
{
    public static string PgConn = "Host=127.0.0.1;Port=5432;Username=finadmin;Password=finadmin";
    public static bool Log;

    public static void Main(string[] args)
    {
        int port = 0;
        if (args.Length < 1 || !int.TryParse(args[0], out port))
        {
            Console.Error.WriteLine("usage: dotnet run --project stubs/SqlServer -- <port> [<PostgreSQL connection string>] [--script CATALOG=file.sql ...]");
            Environment.Exit(2);
        }
        if (args.Length > 1 && args[1] != "--script") PgConn = args[1];
        Log = Environment.GetEnvironmentVariable("TDS_LOG") is string l && l != "" && l != "0";
        for (int a = 1; a < args.Length - 1; a++)
            if (args[a] == "--script" && Session.RunScript(args[a + 1].Split('=', 2)[0], File.ReadAllText(args[++a].Split('=', 2)[1])) is string failure)
            {
                Console.Error.WriteLine($"script {args[a]}: {failure}");
                Environment.Exit(1);
            }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Error.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        int spid = 50;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            int id = Interlocked.Increment(ref spid);
            new Thread(() => new Session(client, id).Run()) { IsBackground = true }.Start();
        }
    }

    public static void Trace(string s)
    {
        if (Log) lock (Console.Error) Console.Error.WriteLine(s);
    }
}

/// <summary>A typed value for PostgreSQL: an RPC parameter or a DECLAREd variable.</summary>
sealed class PgParam
{
    public NpgsqlDbType Type; public string DataTypeName; public object Value; public string CastTo;
    public NpgsqlParameter ToNpgsql()
    {
        var p = new NpgsqlParameter { Value = Value ?? DBNull.Value };
        if (DataTypeName != null) p.DataTypeName = DataTypeName; else p.NpgsqlDbType = Type;
        return p;
    }
}

/// <summary>Response buffer with the TDS token writers.</summary>
sealed class TdsWriter
{
    public readonly MemoryStream Ms = new();
    readonly BinaryWriter w;
    public TdsWriter() { w = new BinaryWriter(Ms); }
    public void U8(int v) => w.Write((byte)v);
    public void U16(int v) => w.Write((ushort)v);
    public void I16(int v) => w.Write((short)v);
    public void I32(int v) => w.Write(v);
    public void U32(uint v) => w.Write(v);
    public void I64(long v) => w.Write(v);
    public void F32(float v) => w.Write(v);
    public void F64(double v) => w.Write(v);
    public void Bytes(byte[] b) => w.Write(b);
    public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public long Pos { get { w.Flush(); return Ms.Position; } }
    public byte[] ToArray() { w.Flush(); return Ms.ToArray(); }

    public const int DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
    public long LastDone = -1;
    public void Done(int token, int status, int curCmd, long count)
    {
        LastDone = Pos; U8(token); U16(status); U16(curCmd); I64(count);
    }

    public void Error(int number, string msg, int cls = 16)
    {
        var b = new TdsWriter();
        b.I32(number); b.U8(1); b.U8(cls); b.UsVarChar(msg.Length > 4000 ? msg[..4000] : msg);
        // The state and line number are always 1 and the server name is fixed. SQL Server reports
        // the line within the batch where the error arose.
        b.BVarChar("SQLSTANDIN"); b.BVarChar(""); b.I32(1);
        var body = b.ToArray();
        U8(0xAA); U16(body.Length); Bytes(body);
    }

    /// <summary>ENVCHANGE; the values are given already length-prefixed.</summary>
    public void EnvChange(int type, byte[] newV, byte[] oldV)
    {
        U8(0xE3); U16(1 + newV.Length + oldV.Length); U8(type); Bytes(newV); Bytes(oldV);
    }
    public static byte[] BStr(string s) { var b = Encoding.Unicode.GetBytes(s); return [(byte)s.Length, .. b]; }
    public static byte[] BBytes(byte[] b) => [(byte)b.Length, .. b];

    /// <summary>Clears DONE_MORE on the last DONE written (the end of a batch).</summary>
    public void FinishLastDone()
    {
        w.Flush();
        if (LastDone >= 0) Ms.GetBuffer()[LastDone + 1] &= unchecked((byte)~DoneMore);
    }
}

/// <summary>Reads the fields of a client message.</summary>
sealed class Rd
{
    readonly byte[] b; public int Pos;
    public Rd(byte[] b, int pos) { this.b = b; Pos = pos; }
    public bool More => Pos < b.Length;
    public byte Peek => b[Pos];
    public byte U8() => b[Pos++];
    public int U16() { int v = b[Pos] | b[Pos + 1] << 8; Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
    public byte[] Take(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
    public ulong ULe(int n) { ulong v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | b[Pos + i]; Pos += n; return v; }
}

enum Kind { Bit, Int, BigInt, Real, Float, Decimal, NVarChar, Binary, Guid, Date, DateTime, DateTime2, Time, DateTimeOffset }

sealed class Col
{
    public string Name; public Kind K; public int Prec = -1, Scale = -1; public bool Plp;
}

sealed class Session
{
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS
    static long txCounter;

    readonly TcpClient tcp; readonly NetworkStream ns; readonly int spid;
    int packetSize = 4096; byte packetId;
    NpgsqlConnection pg; string db, loginDb, loginDbName;
    NpgsqlTransaction tx; int tranCount; long txDescriptor;
    string identity = "NULL", scopeIdentity = "NULL", failure; long rowCount;
    Dictionary<string, PgParam> vars = new();

    public Session(TcpClient c, int id) { tcp = c; ns = c.GetStream(); spid = id; tcp.NoDelay = true; }

    Session() { }

    /// <summary>Runs a T-SQL script in the catalog as one batch; gives its error, or null.</summary>
    public static string RunScript(string catalog, string sql)
    {
        var s = new Session();
        s.loginDb = catalog.ToLowerInvariant();
        s.Open(s.loginDb);
        s.RunBatch(sql, new(), new TdsWriter(), false);
        s.pg.Dispose();
        return s.failure;
    }

    public void Run()
    {
        try
        {
            while (Read() is var (type, status, p))
            {
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(p); break;
                    case 0x01: Batch(p, status); break;
                    case 0x03: Rpc(p, status); break;
                    case 0x0E: TransactionManager(p, status); break;
                    case 0x06: { var w = new TdsWriter(); w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); Send(w); break; }
                    default: { var w = new TdsWriter(); w.Error(4002, $"Unsupported TDS message type 0x{type:X2}."); w.Done(0xFD, TdsWriter.DoneError, 0, 0); Send(w); break; }
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"[{spid}] session ended: {e}"); }
        finally
        {
            try { tx?.Rollback(); } catch { }
            pg?.Dispose(); tcp.Close();
        }
    }

    // ------------------------------------------------------------ packets
    (byte type, byte status, byte[] payload)? Read()
    {
        var ms = new MemoryStream(); byte type = 0, status = 0; bool first = true; var h = new byte[8];
        while (true)
        {
            if (!Fill(h)) return null;
            int len = h[2] << 8 | h[3];
            var body = new byte[Math.Max(0, len - 8)];
            if (!Fill(body)) return null;
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        int n = 0;
        while (n < b.Length) { int r = ns.Read(b, n, b.Length - n); if (r <= 0) return false; n += r; }
        return true;
    }

    void Send(TdsWriter w, byte type = 0x04)
    {
        var data = w.ToArray(); int max = packetSize - 8, off = 0;
        var outp = new MemoryStream();
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            outp.Write([type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, packetId++, 0]);
            outp.Write(data, off, n); off += n;
        } while (off < data.Length);
        ns.Write(outp.GetBuffer(), 0, (int)outp.Length);
    }

    static int SkipHeaders(byte[] p)
    {
        if (p.Length < 4) return 0;
        int total = BitConverter.ToInt32(p, 0);
        return total >= 4 && total <= p.Length ? total : 0;
    }

    // ------------------------------------------------------------ login
    void PreLogin()
    {
        // Encryption is always refused here, unlike SQL Server, which can negotiate TLS during
        // login.
        var opts = new List<(byte tok, byte[] data)>
        {
            (0, [11, 0, 0x0B, 0xB8, 0, 0]), // VERSION 11.0.3000
            (1, [2]),                        // ENCRYPTION: ENCRYPT_NOT_SUP
            (2, [0]),                        // INSTOPT
            (4, [0]),                        // MARS off
        };
        var w = new TdsWriter(); int off = opts.Count * 5 + 1;
        foreach (var (tok, data) in opts)
        {
            w.U8(tok); w.U8(off >> 8); w.U8(off); w.U8(data.Length >> 8); w.U8(data.Length); off += data.Length;
        }
        w.U8(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
        Send(w);
    }

    /// <summary>
    /// Accepts any login name and password without checking them, unlike SQL Server, which fails
    /// the login for an unknown user or a wrong password.
    /// </summary>
    void Login(byte[] p)
    {
        string Field(int at) { int ib = p[at] | p[at + 1] << 8, cch = p[at + 2] | p[at + 3] << 8; return Encoding.Unicode.GetString(p, ib, cch * 2); }
        int requested = BitConverter.ToInt32(p, 8);
        string dbName = Field(68); if (dbName == "") dbName = "master";
        var w = new TdsWriter();
        try { Open(dbName.ToLowerInvariant()); }
        catch (Exception e)
        {
            w.Error(4060, $"Cannot open database \"{dbName}\" requested by the login. The login failed. ({e.Message})", 11);
            w.Done(0xFD, TdsWriter.DoneError, 0, 0); Send(w); return;
        }
        loginDb = db; loginDbName = dbName;
        w.EnvChange(1, TdsWriter.BStr(dbName), TdsWriter.BStr("master"));
        w.EnvChange(7, TdsWriter.BBytes(Collation), [0]);
        w.EnvChange(2, TdsWriter.BStr("us_english"), TdsWriter.BStr(""));
        var ack = new TdsWriter();
        ack.U8(1); ack.Bytes([0x74, 0x00, 0x00, 0x04]); ack.BVarChar("Microsoft SQL Server"); ack.Bytes([11, 0, 0x0B, 0xB8]);
        var body = ack.ToArray();
        w.U8(0xAD); w.U16(body.Length); w.Bytes(body);
        int size = requested >= 512 && requested <= 32767 ? requested : 4096;
        w.EnvChange(4, TdsWriter.BStr(size.ToString()), TdsWriter.BStr("4096"));
        w.Done(0xFD, 0, 0, 0);
        Send(w);
        packetSize = size;
    }

    void Open(string name)
    {
        bool fresh = PgSetup.EnsureDatabase(Program.PgConn, name);
        var c = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(Program.PgConn) { Database = name, IncludeErrorDetail = true }.ConnectionString);
        c.Open();
        if (fresh) c.ReloadTypes(); // a database made anew has new type ids (citext)
        if (tx != null) { try { tx.Rollback(); } catch { } tx = null; tranCount = 0; }
        pg?.Dispose(); pg = c; db = name;
    }

    void ResetIfAsked(byte status, TdsWriter w)
    {
        if ((status & 0x18) == 0) return;
        if ((status & 0x08) != 0 && tx != null) { try { tx.Rollback(); } catch { } tx = null; tranCount = 0; }
        if (db != loginDb) Open(loginDb);
        vars = new(); identity = "NULL";
        w.EnvChange(18, [0], [0]);
    }

    // ------------------------------------------------------------ requests
    void Batch(byte[] p, byte status)
    {
        var w = new TdsWriter();
        ResetIfAsked(status, w);
        int off = SkipHeaders(p);
        string sql = Encoding.Unicode.GetString(p, off, p.Length - off);
        RunBatch(sql, new Dictionary<string, PgParam>(), w, false);
        Send(w);
    }

    void Rpc(byte[] p, byte status)
    {
        var w = new TdsWriter();
        ResetIfAsked(status, w);
        var rd = new Rd(p, SkipHeaders(p));
        try
        {
            while (rd.More)
            {
                int nameLen = rd.U16(); string proc = ""; int procId = 0;
                if (nameLen == 0xFFFF) procId = rd.U16(); else proc = rd.Ucs2(nameLen);
                rd.U16(); // option flags
                var ps = new List<(string name, PgParam val)>();
                while (rd.More && rd.Peek != 0x80 && rd.Peek != 0xFF && rd.Peek != 0xFE)
                {
                    string nm = rd.Ucs2(rd.U8()); rd.U8(); // status flags (output parameters are not supported)
                    ps.Add((nm.TrimStart('@').ToLowerInvariant(), ReadParam(rd)));
                }
                if (rd.More) rd.Pos++;
                string bare = proc.Replace("[", "").Replace("]", "").ToLowerInvariant();
                if (bare.StartsWith("sys.")) bare = bare[4..];
                // Only sp_executesql, given by name or by procedure id 10, is run. Every other
                // procedure, including sp_prepexec and the other system procedures SQL Server
                // accepts, gets error 2812.
                if (procId == 10 || bare == "sp_executesql")
                {
                    string sql = ps.Count > 0 ? ps[0].val.Value as string ?? "" : "";
                    var args = new Dictionary<string, PgParam>();
                    // The second parameter, the @params declaration string, is skipped. Each value
                    // therefore keeps the type the client sent, and a value not declared there is
                    // still accepted, unlike SQL Server, which types the parameters by that
                    // declaration.
                    for (int i = 2; i < ps.Count; i++) args[ps[i].name] = ps[i].val;
                    RunBatch(sql, args, w, true);
                }
                else
                {
                    w.Error(2812, $"Could not find stored procedure '{(procId != 0 ? "#" + procId : proc)}'.");
                    w.Done(0xFE, TdsWriter.DoneError, 0, 0);
                }
            }
        }
        catch (TsqlException e) { w.Error(e.Number, e.Message); w.Done(0xFE, TdsWriter.DoneError, 0, 0); }
        Send(w);
    }

    void TransactionManager(byte[] p, byte status)
    {
        var w = new TdsWriter();
        ResetIfAsked(status, w);
        var rd = new Rd(p, SkipHeaders(p));
        try
        {
            int req = rd.U16();
            string Name() => rd.More ? rd.Ucs2(rd.U8()) : "";
            switch (req)
            {
                case 5: rd.U8(); Name(); BeginTran(w); break;
                case 7: case 8:
                    {
                        string name = Name(); int flags = rd.More ? rd.U8() : 0;
                        if (req == 7) CommitTran(w, true); else RollbackTran(w, name);
                        if ((flags & 1) != 0) { if (rd.More) rd.U8(); Name(); BeginTran(w); }
                        break;
                    }
                case 9: { string name = Name(); if (tx == null) throw new TsqlException(628, "Cannot issue SAVE TRANSACTION when there is no active transaction."); tx.Save(Sp(name)); break; }
                case 0: break; // TM_GET_DTC_ADDRESS: nothing to give
                default: throw new TsqlException(4002, $"Unsupported transaction manager request {req}.");
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { var (n, m) = ErrorOf(e); w.Error(n, m); w.Done(0xFD, TdsWriter.DoneError, 0, 0); }
        Send(w);
    }

    static string Sp(string name) => "sp_" + new string(name.Where(char.IsLetterOrDigit).ToArray()).ToLowerInvariant();

    void BeginTran(TdsWriter w)
    {
        if (tx != null) { tranCount++; return; }
        tx = pg.BeginTransaction(); tranCount = 1; txDescriptor = Interlocked.Increment(ref txCounter);
        w.EnvChange(8, TdsWriter.BBytes(BitConverter.GetBytes(txDescriptor)), [0]);
    }

    void CommitTran(TdsWriter w, bool all)
    {
        if (tx == null) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (!all && --tranCount > 0) return;
        var t = tx; tx = null; tranCount = 0;
        t.Commit(); t.Dispose();
        w.EnvChange(9, [0], TdsWriter.BBytes(BitConverter.GetBytes(txDescriptor)));
    }

    void RollbackTran(TdsWriter w, string savepoint)
    {
        if (tx == null) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (!string.IsNullOrEmpty(savepoint))
        {
            // A name that is not a savepoint rolls back the whole transaction, unlike SQL Server,
            // which raises an error when no transaction or savepoint of that name exists.
            try { tx.Rollback(Sp(savepoint)); return; } catch (PostgresException) { /* not a savepoint: the transaction's name */ }
        }
        var t = tx; tx = null; tranCount = 0;
        try { t.Rollback(); } finally { t.Dispose(); }
        w.EnvChange(10, [0], TdsWriter.BBytes(BitConverter.GetBytes(txDescriptor)));
    }

    // ------------------------------------------------------------ RPC parameter values
    static PgParam P(NpgsqlDbType t, object v) => new() { Type = t, Value = v };

    static PgParam ReadParam(Rd rd)
    {
        byte ty = rd.U8();
        switch (ty)
        {
            case 0x1F: return P(NpgsqlDbType.Text, null);
            case 0x30: return P(NpgsqlDbType.Integer, (int)rd.U8());
            case 0x32: return P(NpgsqlDbType.Smallint, (short)(rd.U8() != 0 ? 1 : 0));
            case 0x34: return P(NpgsqlDbType.Integer, (int)(short)rd.U16());
            case 0x38: return P(NpgsqlDbType.Integer, rd.I32());
            case 0x7F: return P(NpgsqlDbType.Bigint, rd.I64());
            case 0x3B: return P(NpgsqlDbType.Real, BitConverter.Int32BitsToSingle(rd.I32()));
            case 0x3E: return P(NpgsqlDbType.Double, BitConverter.Int64BitsToDouble(rd.I64()));
            case 0x3C: return P(NpgsqlDbType.Numeric, Money8(rd));
            case 0x7A: return P(NpgsqlDbType.Numeric, rd.I32() / 10000m);
            case 0x3D: return P(NpgsqlDbType.Timestamp, DateTime8(rd));
            case 0x3A: return P(NpgsqlDbType.Timestamp, DateTime4(rd));
            case 0x26: // INTN
                {
                    int max = rd.U8(), l = rd.U8(); var t = max == 8 ? NpgsqlDbType.Bigint : NpgsqlDbType.Integer;
                    object v = l switch { 0 => null, 1 => rd.U8(), 2 => (short)rd.U16(), 4 => rd.I32(), _ => rd.I64() };
                    return P(t, v == null ? null : t == NpgsqlDbType.Bigint ? Convert.ToInt64(v) : Convert.ToInt32(v));
                }
            case 0x68: { rd.U8(); int l = rd.U8(); return P(NpgsqlDbType.Smallint, l == 0 ? null : (short)(rd.U8() != 0 ? 1 : 0)); }
            case 0x6D:
                {
                    int max = rd.U8(), l = rd.U8();
                    if (max == 4) return P(NpgsqlDbType.Real, l == 0 ? null : BitConverter.Int32BitsToSingle(rd.I32()));
                    return P(NpgsqlDbType.Double, l == 0 ? null : l == 4 ? (double)BitConverter.Int32BitsToSingle(rd.I32()) : BitConverter.Int64BitsToDouble(rd.I64()));
                }
            case 0x6E: { rd.U8(); int l = rd.U8(); return P(NpgsqlDbType.Numeric, l == 0 ? null : l == 4 ? rd.I32() / 10000m : Money8(rd)); }
            case 0x6F: { rd.U8(); int l = rd.U8(); return P(NpgsqlDbType.Timestamp, l == 0 ? null : l == 4 ? DateTime4(rd) : DateTime8(rd)); }
            case 0x24: { rd.U8(); int l = rd.U8(); return P(NpgsqlDbType.Uuid, l == 0 ? null : new Guid(rd.Take(16))); }
            case 0x6A: case 0x6C:
                {
                    rd.U8(); rd.U8(); int scale = rd.U8(); int l = rd.U8();
                    if (l == 0) return P(NpgsqlDbType.Numeric, null);
                    bool pos = rd.U8() == 1; var mag = rd.Take(l - 1);
                    var big = new BigInteger(mag, isUnsigned: true);
                    decimal d = (decimal)big / Pow10(scale);
                    return P(NpgsqlDbType.Numeric, pos ? d : -d);
                }
            case 0x28: { int l = rd.U8(); return P(NpgsqlDbType.Date, l == 0 ? null : new DateTime(1, 1, 1).AddDays(rd.ULe(3))); }
            case 0x29:
                {
                    int scale = rd.U8(), l = rd.U8();
                    return P(NpgsqlDbType.Time, l == 0 ? null : new TimeSpan(Time(rd, l, scale)));
                }
            case 0x2A:
                {
                    int scale = rd.U8(), l = rd.U8();
                    if (l == 0) return P(NpgsqlDbType.Timestamp, null);
                    long t = Time(rd, l - 3, scale);
                    return P(NpgsqlDbType.Timestamp, new DateTime(1, 1, 1).AddDays(rd.ULe(3)).AddTicks(t));
                }
            case 0x2B:
                {
                    int scale = rd.U8(), l = rd.U8();
                    if (l == 0) return P(NpgsqlDbType.TimestampTz, null);
                    long t = Time(rd, l - 5, scale); var d = new DateTime(1, 1, 1).AddDays(rd.ULe(3)).AddTicks(t); rd.U16();
                    return P(NpgsqlDbType.TimestampTz, DateTime.SpecifyKind(d, DateTimeKind.Utc));
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = rd.U16(); bool text = ty is 0xA7 or 0xAF or 0xE7 or 0xEF;
                    if (text) rd.Take(5);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp(rd);
                    else { int l = rd.U16(); data = l == 0xFFFF ? null : rd.Take(l); }
                    return Val(ty, data);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    rd.U32(); if (ty != 0x22) rd.Take(5);
                    int l = rd.I32(); byte[] data = l < 0 ? null : rd.Take(l);
                    return Val(ty, data);
                }
            case 0xF1:
                {
                    if (rd.U8() != 0) { rd.Ucs2(rd.U8()); rd.Ucs2(rd.U8()); rd.Ucs2(rd.U16()); }
                    var data = Plp(rd);
                    return P(NpgsqlDbType.Citext, data == null ? null : Encoding.Unicode.GetString(data));
                }
            default: throw new TsqlException(8016, $"The parameter type 0x{ty:X2} is not supported by the SQL Server stand-in.");
        }
    }

    static PgParam Val(byte ty, byte[] data) => ty switch
    {
        0xE7 or 0xEF or 0x63 => P(NpgsqlDbType.Citext, data == null ? null : Encoding.Unicode.GetString(data)),
        0xA7 or 0xAF or 0x23 => P(NpgsqlDbType.Citext, data == null ? null : Encoding.Latin1.GetString(data)),
        _ => P(NpgsqlDbType.Bytea, data)
    };

    static byte[] Plp(Rd rd)
    {
        ulong total = (ulong)rd.I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int l = rd.I32(); if (l == 0) break; ms.Write(rd.Take(l)); }
        return ms.ToArray();
    }

    static decimal Money8(Rd rd) { long hi = rd.I32(); uint lo = rd.U32(); return ((hi << 32) | lo) / 10000m; }
    static DateTime DateTime8(Rd rd)
    {
        int days = rd.I32(); uint ticks = rd.U32();
        return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds((ticks * 10L + 1) / 3);
    }
    static DateTime DateTime4(Rd rd) { int days = rd.U16(), mins = rd.U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
    static long Time(Rd rd, int len, int scale) { ulong v = rd.ULe(len); for (int s = scale; s < 7; s++) v *= 10; return (long)v; }
    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

    // ------------------------------------------------------------ batches
    void RunBatch(string sql, Dictionary<string, PgParam> args, TdsWriter w, bool rpc)
    {
        Program.Trace($"[{spid}] T-SQL ({db}{(rpc ? ", rpc" : "")}): {sql}" + (args.Count > 0 ? "\n[" + spid + "]   params: " + string.Join(", ", args.Select(a => $"@{a.Key}={a.Value.Value ?? "NULL"}")) : ""));
        scopeIdentity = "NULL";
        if (pg.FullState.HasFlag(System.Data.ConnectionState.Broken) || pg.State == System.Data.ConnectionState.Closed) Open(db);
        var saved = vars; vars = new Dictionary<string, PgParam>(args);
        w.LastDone = -1; bool failed = false;
        try
        {
            var stmts = Translator.Split(Translator.Lex(sql));
            for (int i = 0; i < stmts.Count;) i = Unit(stmts, i, true, w, rpc);
        }
        catch (Exception e) when (e is not IOException)
        {
            var (n, m) = ErrorOf(e);
            Program.Trace($"[{spid}] error {n}: {m}");
            w.Error(n, m); failed = true; failure = m;
        }
        finally { if (!rpc) vars = saved; }
        if (rpc) { w.U8(0x79); w.I32(failed ? -6 : 0); w.Done(0xFE, failed ? TdsWriter.DoneError : 0, 0, 0); }
        else if (failed) w.Done(0xFD, TdsWriter.DoneError, 0, 0);
        else if (w.LastDone >= 0) w.FinishLastDone();
        else w.Done(0xFD, 0, 0, 0);
    }

    (int, string) ErrorOf(Exception e)
    {
        if (e is TsqlException t) return (t.Number, t.Message);
        if (e is PostgresException p)
        {
            int n = p.SqlState switch
            {
                "23505" => 2627, "23503" => 547, "23502" => 515, "42P01" => 208, "42703" => 207, "42601" => 102,
                "22001" => 8152, "22003" => 8115, "22012" => 8134, "22P02" => 245, "22007" => 241, "22008" => 242,
                "40001" => 1205, "40P01" => 1205, "42P07" => 2714, "42883" => 195, "42804" => 206, "25P02" => 3930,
                _ => 50000
            };
            // The error number follows SQL Server's numbering, but the message is PostgreSQL's
            // text with its SQLSTATE appended, so the wording differs from SQL Server's.
            return (n, p.MessageText + (p.Detail != null ? " " + p.Detail : "") + $" (PostgreSQL {p.SqlState})");
        }
        return (50000, e.Message);
    }

    static bool IsWord(List<Tok> s, string w) => s.Count == 1 && s[0].Is(w);

    /// <summary>Runs one unit (statement, BEGIN..END block, IF [ELSE]); returns the index after it.</summary>
    int Unit(List<List<Tok>> s, int i, bool run, TdsWriter w, bool rpc)
    {
        var st = s[i];
        if (IsWord(st, "BEGIN"))
        {
            i++;
            while (i < s.Count && !IsWord(s[i], "END")) i = Unit(s, i, run, w, rpc);
            return i + 1;
        }
        if (st[0].Is("IF"))
        {
            bool cond = run && Convert.ToInt32(Scalar("SELECT CASE WHEN " + Translate(st.GetRange(1, st.Count - 1), out var used) + " THEN 1 ELSE 0 END", used)) == 1;
            i++;
            if (i < s.Count) i = Unit(s, i, run && cond, w, rpc);
            if (i < s.Count && IsWord(s[i], "ELSE")) i = Unit(s, i + 1, run && !cond, w, rpc);
            return i;
        }
        if (run) Exec(st, w, rpc);
        return i + 1;
    }

    Ctx NewCtx(List<PgParam> used)
    {
        var ctx = new Ctx { ScopeIdentity = scopeIdentity, Identity = identity, RowCount = rowCount, TranCount = tranCount };
        var index = new Dictionary<string, string>();
        ctx.Param = n =>
        {
            if (index.TryGetValue(n, out var s)) return s;
            if (!vars.TryGetValue(n, out var p)) throw new TsqlException(137, $"Must declare the scalar variable \"@{n}\".");
            used.Add(p);
            return index[n] = "$" + used.Count;
        };
        return ctx;
    }

    string Translate(List<Tok> toks, out List<PgParam> used)
    {
        used = new List<PgParam>(); var ctx = NewCtx(used);
        return Translator.Tr(toks, 0, toks.Count, ctx);
    }

    NpgsqlCommand Cmd(string sql, List<PgParam> used)
    {
        var cmd = new NpgsqlCommand(sql, pg);
        foreach (var p in used) cmd.Parameters.Add(p.ToNpgsql());
        return cmd;
    }

    object Scalar(string sql, List<PgParam> used)
    {
        Program.Trace($"[{spid}] PG: {sql}");
        using var cmd = Cmd(sql, used);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    void Exec(List<Tok> st, TdsWriter w, bool rpc)
    {
        int doneTok = rpc ? 0xFF : 0xFD; string h = st[0].T.ToUpperInvariant();
        switch (h)
        {
            case "USE":
                {
                    string name = st.Count > 1 ? st[1].T : throw new TsqlException(102, "Incorrect syntax near 'USE'.");
                    string old = db; Open(name.ToLowerInvariant());
                    w.EnvChange(1, TdsWriter.BStr(name), TdsWriter.BStr(old));
                    w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
                }
            case "BEGIN": BeginTran(w); w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            case "COMMIT": CommitTran(w, false); w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            case "ROLLBACK":
                RollbackTran(w, st.Count > 2 ? st[2].T : null);
                w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            case "SAVE":
                if (tx == null) throw new TsqlException(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                tx.Save(Sp(st[^1].T)); w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            // PRINT sends no informational message, unlike SQL Server, which returns the printed
            // text. GO is taken as an empty statement, whereas SQL Server itself rejects it as a
            // syntax error, since GO is only a client-side batch separator.
            case "PRINT": case "GO": w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            case "DECLARE": Declare(st); w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return;
            // SET NOCOUNT ON has no effect here, so row counts are still sent in DONE tokens,
            // unlike SQL Server, which then leaves them out.
            case "SET":
                if (st.Count > 2 && st[1].K == TK.Var)
                {
                    string n = st[1].T.ToLowerInvariant();
                    if (!vars.TryGetValue(n, out var v)) throw new TsqlException(137, $"Must declare the scalar variable \"@{n}\".");
                    var val = Scalar($"SELECT CAST(({Translate(st.GetRange(3, st.Count - 3), out var used)}) AS {v.CastTo ?? "text"})", used);
                    vars[n] = new PgParam { Type = v.Type, DataTypeName = v.DataTypeName, CastTo = v.CastTo, Value = val };
                }
                w.Done(doneTok, TdsWriter.DoneMore, 0, 0); return; // SET NOCOUNT / ANSI_NULLS / IDENTITY_INSERT ...: nothing to do
            // Every EXEC fails with error 2812, even for a procedure that SQL Server would have.
            case "EXEC": case "EXECUTE":
                throw new TsqlException(2812, $"Could not find stored procedure '{(st.Count > 1 ? st[1].T : "")}'.");
        }
        RunPg(st, w, doneTok, h);
    }

    void Declare(List<Tok> st)
    {
        int i = 1;
        while (i < st.Count)
        {
            if (st[i].K != TK.Var) throw new TsqlException(102, "Incorrect syntax near 'DECLARE'.");
            string n = st[i].T.ToLowerInvariant(); i++;
            if (i < st.Count && st[i].Is("AS")) i++;
            int tStart = i; while (i < st.Count && !(st[i].K == TK.Op && st[i].T == "=") && st[i].K != TK.Comma) { if (st[i].K == TK.LP) i = Translator.Match(st, i); i++; }
            var tt = st.GetRange(tStart, i - tStart);
            var targs = tt.Skip(1).Where(x => x.K is TK.Num or TK.Word).Select(x => x.T.ToLowerInvariant()).ToList();
            string pgType = Translator.PgType(tt[0].T.ToLowerInvariant(), targs);
            object val = null;
            if (i < st.Count && st[i].K == TK.Op)
            {
                int e = ++i, d = 0;
                while (e < st.Count && !(d == 0 && st[e].K == TK.Comma)) { if (st[e].K == TK.LP) d++; else if (st[e].K == TK.RP) d--; e++; }
                val = Scalar($"SELECT CAST(({Translate(st.GetRange(i, e - i), out var used)}) AS {pgType})", used);
                i = e;
            }
            string baseType = pgType.Contains('(') ? pgType[..pgType.IndexOf('(')] : pgType;
            vars[n] = new PgParam { DataTypeName = baseType, CastTo = pgType, Value = val };
            if (i < st.Count && st[i].K == TK.Comma) i++;
        }
    }

    void RunPg(List<Tok> st, TdsWriter w, int doneTok, string h)
    {
        var used = new List<PgParam>(); var ctx = NewCtx(used);
        string sql = Translator.Statement(st, ctx);
        int curCmd = h switch { "SELECT" or "WITH" => 0xC1, "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, "MERGE" => 0x117, _ => 0 };
        string identCol = null, table = null;
        if (h == "INSERT")
        {
            table = InsertTarget(st, ctx);
            identCol = Scalar("SELECT attname::text FROM pg_attribute WHERE attrelid = to_regclass($1) AND attidentity <> '' AND NOT attisdropped",
                [new PgParam { Type = NpgsqlDbType.Text, Value = table }]) as string;
            if (identCol != null) sql += " RETURNING " + Translator.Id(identCol);
        }
        Program.Trace($"[{spid}] PG: {sql}");
        bool sp = tx != null;
        if (sp) tx.Save("tds_stmt");
        long count;
        try
        {
            using (var cmd = Cmd(sql, used))
            using (var r = cmd.ExecuteReader())
            {
                if (identCol != null)
                {
                    count = 0; object last = null;
                    while (r.Read()) { count++; last = r.GetValue(0); }
                    if (last != null) scopeIdentity = identity = $"CAST({last} AS numeric(38,0))";
                }
                else if (r.FieldCount > 0) { count = WriteResult(r, w, ctx); if (curCmd == 0) curCmd = 0xC1; }
                else count = Math.Max(0, r.RecordsAffected);
            }
            if (sp) tx.Release("tds_stmt");
        }
        catch (Exception) when (sp)
        {
            try { tx.Rollback("tds_stmt"); } catch { }
            throw;
        }
        if (identCol != null && st.Exists(t => (t.K is TK.Ident or TK.Word) && t.T.Equals(identCol, StringComparison.OrdinalIgnoreCase)))
            // an explicit identity value (IDENTITY_INSERT): move the sequence past it
            Scalar($"SELECT setval(pg_get_serial_sequence($1, $2), GREATEST((SELECT max({Translator.Id(identCol)}) FROM {table}), 1))",
                [new PgParam { Type = NpgsqlDbType.Text, Value = table }, new PgParam { Type = NpgsqlDbType.Text, Value = identCol }]);
        rowCount = count;
        w.Done(doneTok, TdsWriter.DoneMore | (curCmd != 0 ? TdsWriter.DoneCount : 0), curCmd, count);
    }

    static string InsertTarget(List<Tok> st, Ctx ctx)
    {
        int a = 1; if (a < st.Count && st[a].Is("INTO")) a++;
        int b = a; while (b < st.Count && (st[b].K is TK.Ident or TK.Dot || (st[b].K == TK.Word && !Translator.Keywords.Contains(st[b].T)))) b++;
        return Translator.Tr(st, a, b, ctx);
    }

    // ------------------------------------------------------------ results
    static Col Describe(NpgsqlDataReader r, int i)
    {
        var c = new Col();
        string dt = r.GetDataTypeName(i).ToLowerInvariant();
        int typmod = -1;
        int lp = dt.IndexOf('(');
        if (lp >= 0)
        {
            var inner = dt[(lp + 1)..dt.IndexOf(')')].Split(',');
            typmod = int.Parse(inner[0]);
            if (dt.StartsWith("numeric")) { c.Prec = typmod; c.Scale = inner.Length > 1 ? int.Parse(inner[1]) : 0; }
        }
        c.K = dt switch
        {
            "smallint" or "boolean" => Kind.Bit,
            "integer" or "oid" => Kind.Int,
            "bigint" => Kind.BigInt,
            "real" => Kind.Real,
            "double precision" => Kind.Float,
            _ when dt.StartsWith("numeric") || dt == "money" => Kind.Decimal,
            "bytea" => Kind.Binary,
            "uuid" => Kind.Guid,
            "date" => Kind.Date,
            _ when dt.StartsWith("timestamp") && dt.EndsWith("with time zone") && !dt.EndsWith("without time zone") => Kind.DateTimeOffset,
            _ when dt.StartsWith("timestamp") => typmod > 3 ? Kind.DateTime2 : Kind.DateTime,
            _ when dt.StartsWith("time") || dt == "interval" => Kind.Time,
            _ => Kind.NVarChar
        };
        return c;
    }

    long WriteResult(NpgsqlDataReader r, TdsWriter w, Ctx ctx)
    {
        int n = r.FieldCount; var cols = new Col[n];
        for (int i = 0; i < n; i++)
        {
            cols[i] = Describe(r, i);
            string name = r.GetName(i);
            cols[i].Name = name == "?column?" ? "" : ctx.Names.TryGetValue(name, out var orig) ? orig : name;
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var v = new object[n];
            for (int i = 0; i < n; i++)
            {
                if (r.IsDBNull(i)) continue;
                v[i] = cols[i].K switch
                {
                    Kind.Date => r.GetFieldValue<DateTime>(i),
                    Kind.Time => r.GetValue(i) is TimeSpan ts ? ts : r.GetFieldValue<TimeSpan>(i),
                    Kind.NVarChar => r.GetValue(i) is string s ? s : Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture),
                    _ => r.GetValue(i)
                };
            }
            rows.Add(v);
        }
        for (int i = 0; i < n; i++)
        {
            var c = cols[i];
            // An unconstrained numeric result gets its precision and scale from the values
            // actually returned, or 38,4 when there are no rows. SQL Server reports the declared
            // or derived type regardless of the data.
            if (c.K == Kind.Decimal && c.Prec < 0)
            {
                int scale = 0, ints = 1;
                foreach (var row in rows)
                    if (row[i] is decimal d)
                    {
                        scale = Math.Max(scale, d.Scale);
                        ints = Math.Max(ints, decimal.Truncate(Math.Abs(d)).ToString(System.Globalization.CultureInfo.InvariantCulture).Length);
                    }
                if (rows.Count == 0) { c.Prec = 38; c.Scale = 4; }
                else { c.Scale = Math.Min(scale, 38 - ints); c.Prec = Math.Min(38, ints + c.Scale); }
            }
            if (c.K == Kind.NVarChar) c.Plp = rows.Exists(row => row[i] is string s && s.Length > 4000);
            if (c.K == Kind.Binary) c.Plp = true;
        }
        // COLMETADATA
        w.U8(0x81); w.U16(n);
        foreach (var c in cols)
        {
            // Every column is reported nullable, unlike SQL Server, which marks NOT NULL columns
            // as such.
            w.U32(0); w.U16(0x0001 | 0x0008); // nullable, updateable-unknown
            switch (c.K)
            {
                case Kind.Bit: w.U8(0x68); w.U8(1); break;
                case Kind.Int: w.U8(0x26); w.U8(4); break;
                case Kind.BigInt: w.U8(0x26); w.U8(8); break;
                case Kind.Real: w.U8(0x6D); w.U8(4); break;
                case Kind.Float: w.U8(0x6D); w.U8(8); break;
                case Kind.Decimal: w.U8(0x6A); w.U8(17); w.U8(c.Prec); w.U8(c.Scale); break;
                // Every text column, varchar included, is described as nvarchar with an 8000-byte
                // or max length and the fixed collation, unlike SQL Server, which reports the
                // column's declared type, length and collation.
                case Kind.NVarChar: w.U8(0xE7); w.U16(c.Plp ? 0xFFFF : 8000); w.Bytes(Collation); break;
                case Kind.Binary: w.U8(0xA5); w.U16(0xFFFF); break;
                case Kind.Guid: w.U8(0x24); w.U8(16); break;
                case Kind.Date: w.U8(0x28); break;
                case Kind.DateTime: w.U8(0x6F); w.U8(8); break;
                case Kind.DateTime2: w.U8(0x2A); w.U8(7); break;
                case Kind.Time: w.U8(0x29); w.U8(7); break;
                case Kind.DateTimeOffset: w.U8(0x2B); w.U8(7); break;
            }
            w.BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < n; i++) Value(w, cols[i], row[i]);
        }
        return rows.Count;
    }

    static readonly DateTime Day0 = new(1, 1, 1), Day1900 = new(1900, 1, 1);

    static void Value(TdsWriter w, Col c, object v)
    {
        if (v == null)
        {
            if (c.Plp) w.I64(-1);
            else if (c.K == Kind.NVarChar) w.U16(0xFFFF);
            else w.U8(0);
            return;
        }
        switch (c.K)
        {
            case Kind.Bit: w.U8(1); w.U8(v is bool b ? (b ? 1 : 0) : Convert.ToInt64(v) != 0 ? 1 : 0); break;
            case Kind.Int: w.U8(4); w.I32(Convert.ToInt32(v)); break;
            case Kind.BigInt: w.U8(8); w.I64(Convert.ToInt64(v)); break;
            case Kind.Real: w.U8(4); w.F32(Convert.ToSingle(v)); break;
            case Kind.Float: w.U8(8); w.F64(Convert.ToDouble(v)); break;
            case Kind.Decimal:
                {
                    decimal d = Math.Round(Convert.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                    var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                    mag *= BigInteger.Pow(10, c.Scale - sc);
                    var bytes = new byte[16]; mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                    w.U8(17); w.U8(d < 0 ? 0 : 1); w.Bytes(bytes);
                    break;
                }
            case Kind.NVarChar:
                {
                    var bytes = Encoding.Unicode.GetBytes((string)v);
                    if (c.Plp) Plp(w, bytes); else { w.U16(bytes.Length); w.Bytes(bytes); }
                    break;
                }
            case Kind.Binary: Plp(w, (byte[])v); break;
            case Kind.Guid: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
            case Kind.Date: w.U8(3); Le(w, (long)(((DateTime)v).Date - Day0).TotalDays, 3); break;
            case Kind.DateTime:
                {
                    var d = (DateTime)v; int days = (int)Math.Floor((d.Date - Day1900).TotalDays);
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.U8(8); w.I32(days); w.U32((uint)ticks); break;
                }
            case Kind.DateTime2:
                {
                    var d = (DateTime)v; w.U8(8); Le(w, d.TimeOfDay.Ticks, 5); Le(w, (long)(d.Date - Day0).TotalDays, 3); break;
                }
            case Kind.Time: w.U8(5); Le(w, ((TimeSpan)v).Ticks, 5); break;
            case Kind.DateTimeOffset:
                {
                    var d = v is DateTimeOffset o ? o.UtcDateTime : ((DateTime)v).ToUniversalTime();
                    // The time is always sent in UTC with offset 0, unlike SQL Server, which
                    // returns the offset that was stored with the value.
                    w.U8(10); Le(w, d.TimeOfDay.Ticks, 5); Le(w, (long)(d.Date - Day0).TotalDays, 3); w.I16(0); break;
                }
        }
    }

    static void Le(TdsWriter w, long v, int n) { for (int i = 0; i < n; i++) w.U8((int)(v >> (8 * i))); }

    static void Plp(TdsWriter w, byte[] b)
    {
        w.I64(b.Length);
        if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
        w.I32(0);
    }
}
