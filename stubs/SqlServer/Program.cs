// Stand-in for the program's local Microsoft SQL Server: NOT SQL Server.
// Speaks just enough TDS 7.4 (no encryption, no MARS) for System.Data.SqlClient under Mono and
// hands each T-SQL statement, translated, to MariaDB: one MariaDB connection per TDS session, in a
// database named <prefix><Initial Catalog> (lower case).
// Usage: dotnet SqlServerStandIn.dll [port]   (env SQLSERVER_PORT, default 14330)
// Env: MARIADB_CS (MySqlConnector connection string, default Server=127.0.0.1;Port=$MARIADB_PORT|3306;User ID=root),
//      SQLSERVER_DB_PREFIX (default "mssql_"), SQLSERVER_LOG=1 logs each translated statement to stderr.
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

static class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var pp) ? pp : 14330;
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var c = l.AcceptTcpClient();
            new Thread(() => { try { new Session(c).Run(); } catch (Exception e) { Session.Log("session: " + e.Message); } finally { c.Close(); } }) { IsBackground = true }.Start();
        }
    }
}

class Session
{
    static readonly string Prefix = Environment.GetEnvironmentVariable("SQLSERVER_DB_PREFIX") ?? "mssql_";
    static readonly bool Verbose = Environment.GetEnvironmentVariable("SQLSERVER_LOG") == "1";
    /// <summary>
    /// Prepared statements live in one table shared by all sessions, so a handle made on one
    /// connection works on any other. SQL Server keeps prepared handles per connection.
    /// </summary>
    static readonly Dictionary<int, string> Prepared = new();
    static int nextHandle = 1;
    public static void Log(string s) { lock (Prepared) Console.Error.WriteLine(s); }

    readonly TcpClient client; readonly Stream net;
    int packetSize = 4096; MySqlConnection db; string loginDb, curDb;
    readonly Translator tr = new();
    long txId; bool colTypesDirty = true;

    public Session(TcpClient c) { client = c; net = c.GetStream(); tr.Query = Query; }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = Tds.ReadMessage(net);
                if (data == null) return;
                var w = new TokenWriter();
                if ((status & 0x08) != 0) ResetSession();
                switch (type)
                {
                    case Tds.PreLogin: Tds.Send(net, Tds.Reply, Tds.PreLoginReply(), packetSize); continue;
                    case Tds.Login7: Login(data, w); break;
                    case Tds.SqlBatch: SqlBatch(data, w); break;
                    case Tds.Rpc: Rpc(data, w); break;
                    case Tds.TransMgr: TransMgr(data, w); break;
                    case Tds.Attention: w.Done(0xFD, 0x20, 0, 0); break;
                    default: w.Error(50000, 16, "Unsupported request type " + type, "SQLSTANDIN"); w.Done(0xFD, 2, 0, 0); break;
                }
                Tds.Send(net, Tds.Reply, w.S.ToArray(), packetSize);
            }
        }
        finally { db?.Dispose(); }
    }

    /// <summary>
    /// Only the packet size and the database are read from the login record. The user name and
    /// password are never checked, while SQL Server authenticates them.
    /// </summary>
    void Login(byte[] d, TokenWriter w)
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        int ib = BitConverter.ToUInt16(d, 68), cch = BitConverter.ToUInt16(d, 70);
        loginDb = cch > 0 ? Encoding.Unicode.GetString(d, ib, cch * 2) : "master";
        try
        {
            var cs = Environment.GetEnvironmentVariable("MARIADB_CS") ??
                $"Server=127.0.0.1;Port={Environment.GetEnvironmentVariable("MARIADB_PORT") ?? "3306"};User ID=root";
            var b = new MySqlConnectionStringBuilder(cs)
            {
                Pooling = false, ConvertZeroDateTime = true, GuidFormat = MySqlGuidFormat.None, IgnoreCommandTransaction = true,
                AllowUserVariables = true, CharacterSet = "utf8mb4", DefaultCommandTimeout = 0
            };
            db = new MySqlConnection(b.ConnectionString);
            db.Open();
            Exec("SET SESSION sql_mode='NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES', collation_connection='utf8mb4_general_ci', group_concat_max_len=1048576");
            UseDb(loginDb);
        }
        catch (Exception e)
        {
            w.Error(18456, 14, "Login failed for user. " + e.Message, "SQLSTANDIN"); w.Done(0xFD, 2, 0, 0); return;
        }
        w.EnvString(1, loginDb, "master");
        w.EnvBytes(7, Tds.Collation, Array.Empty<byte>());
        w.EnvString(4, packetSize.ToString(), "4096");
        w.LoginAck();
        w.Done(0xFD, 0, 0, 0);
    }

    /// <summary>
    /// A database that does not exist is created here, both at login and on USE. SQL Server refuses
    /// a database that does not exist.
    /// </summary>
    void UseDb(string name)
    {
        var mdb = (Prefix + name).ToLowerInvariant().Replace("`", "");
        Exec($"CREATE DATABASE IF NOT EXISTS `{mdb}`");
        db.ChangeDatabase(mdb);
        curDb = name; colTypesDirty = true;
    }

    void ResetSession()
    {
        if (txId != 0) { try { Exec("ROLLBACK"); } catch { } txId = 0; tr.InTransaction = false; }
        if (db != null && curDb != loginDb) UseDb(loginDb);
    }

    void Exec(string sql) { using var c = new MySqlCommand(sql, db); c.ExecuteNonQuery(); }

    List<object[]> Query(string sql)
    {
        using var c = new MySqlCommand(sql, db); using var r = c.ExecuteReader();
        var res = new List<object[]>();
        while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); res.Add(v); }
        return res;
    }

    void TransMgr(byte[] d, TokenWriter w)
    {
        var r = new TdsReader(d, 0); r.SkipAllHeaders();
        int req = r.U16();
        var desc = BitConverter.GetBytes(txId);
        if (req == 5)
        {
            Exec("START TRANSACTION"); txId = DateTime.UtcNow.Ticks; tr.InTransaction = true;
            w.EnvBytes(8, BitConverter.GetBytes(txId), Array.Empty<byte>());
        }
        else if (req == 7 || req == 8)
        {
            Exec(req == 7 ? "COMMIT" : "ROLLBACK"); txId = 0; tr.InTransaction = false;
            w.EnvBytes((byte)(req == 7 ? 9 : 10), Array.Empty<byte>(), desc);
        }
        w.Done(0xFD, 0, 0, 0);
    }

    void SqlBatch(byte[] d, TokenWriter w)
    {
        var r = new TdsReader(d, 0); r.SkipAllHeaders();
        var text = Encoding.Unicode.GetString(d, r.P, d.Length - r.P);
        RunBatch(text, new(StringComparer.OrdinalIgnoreCase), w, false);
        w.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] d, TokenWriter w)
    {
        var r = new TdsReader(d, 0); r.SkipAllHeaders();
        int nl = r.U16(); int proc = nl == 0xFFFF ? r.U16() : 0; string pname = nl == 0xFFFF ? null : r.Chars(nl);
        r.U16();
        var ps = new List<(string name, object value)>();
        while (r.More) { if (d[r.P] == 0x80 || d[r.P] == 0xFF) break; ps.Add(r.Param()); }
        var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        string stmt = null; int handle = 0;
        switch (proc)
        {
            case 10: // sp_executesql
                stmt = ps[0].value as string;
                foreach (var p in ps.Skip(2)) named[p.name] = p.value;
                break;
            case 13: // sp_prepexec
                stmt = ps[2].value as string;
                lock (Prepared) { handle = nextHandle++; Prepared[handle] = stmt; }
                Bind(ps.Skip(3), ps[1].value as string, named);
                break;
            case 12: // sp_execute
                lock (Prepared) Prepared.TryGetValue(Convert.ToInt32(ps[0].value), out stmt);
                Bind(ps.Skip(1), null, named);
                break;
            // sp_unprepare leaves the statement in Prepared, whereas SQL Server frees the handle.
            case 15: break; // sp_unprepare
            // Any other stored procedure is reported as not found, even one that SQL Server would
            // run.
            default:
                w.Error(2812, 16, $"Could not find stored procedure '{pname ?? proc.ToString()}'.", "SQLSTANDIN");
                w.Done(0xFE, 2, 0, 0); return;
        }
        if (stmt != null) RunBatch(stmt, named, w, true);
        if (proc == 13) w.ReturnInt("@handle", 0, handle);
        w.ReturnStatus(0);
        w.Done(0xFE, 0, 0xE0, 0);
    }

    /// <summary>
    /// decl is ignored, so no declared parameter types are applied. SQL Server types the parameters
    /// from this declaration.
    /// </summary>
    static void Bind(IEnumerable<(string name, object value)> ps, string decl, Dictionary<string, object> named)
    {
        foreach (var p in ps) named[p.name] = p.value;
    }

    // Runs the statements of one batch; stops at the first error (as SQL Server does for most errors).
    void RunBatch(string text, Dictionary<string, object> ps, TokenWriter w, bool inProc)
    {
        byte done = inProc ? (byte)0xFF : (byte)0xFD;
        try
        {
            var toks = Sql.Parse(text);
            if (colTypesDirty) LoadColTypes();
            tr.Inline(toks, ps);
            foreach (var st in Batch.Split(toks)) RunStmt(st, w, done);
        }
        catch (Exception e)
        {
            var (num, msg) = e is SqlError se ? (se.Number, se.Message) : e is MySqlException me ? MapError(me) : (50000, e.Message);
            Log($"error {num}: {msg}\n  in: {text}" + (e is MySqlException ? "" : "\n" + e.StackTrace));
            // Every error is sent with severity 16, whereas SQL Server's severity depends on the
            // error.
            w.Error(num, 16, msg, "SQLSTANDIN");
            w.Done(done, 0x03, 0, 0);
        }
    }

    void RunStmt(Stmt st, TokenWriter w, byte done)
    {
        if (st.Toks == null)
        {
            var branch = st.Then;
            if (st.Cond != null)
            {
                var cond = "SELECT CASE WHEN " + Sql.Emit(tr.Expr(st.Cond)) + " THEN 1 ELSE 0 END";
                if (Verbose) Log("cond: " + cond);
                branch = Convert.ToInt32(Query(cond)[0][0]) == 1 ? st.Then : st.Else;
            }
            if (branch != null) foreach (var s in branch) if (s != null) RunStmt(s, w, done);
            return;
        }
        var f = st.Toks[0];
        if (f.Is("USE")) { var name = st.Toks[1].T; var old = curDb; UseDb(name); w.EnvString(1, name, old); w.Done(done, 1, 0, 0); return; }
        var steps = tr.Translate(st.Toks);
        long count = 0; bool counted = false, ddl = false;
        foreach (var step in steps)
        {
            if (Verbose) Log("sql: " + step.Sql);
            if (step.Mode == 2) { Select(step.Sql, w, done); continue; }
            using var c = new MySqlCommand(step.Sql, db);
            long n = c.ExecuteNonQuery();
            if (step.Mode == 1) { count += n; counted = true; }
            else ddl = true;
        }
        if (ddl && (f.Is("CREATE") || f.Is("ALTER") || f.Is("DROP"))) LoadColTypes();
        if (counted || steps.Count == 0 || ddl) w.Done(done, counted ? 0x11 : 0x01, counted ? 0xC3 : 0, count);
    }

    void Select(string sql, TokenWriter w, byte done)
    {
        using var c = new MySqlCommand(sql, db);
        using var r = c.ExecuteReader();
        do
        {
            var schema = r.GetColumnSchema();
            var cols = schema.Select(MapColumn).ToList();
            RowWriter.Metadata(w, cols);
            long n = 0; var vals = new object[cols.Count];
            while (r.Read())
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    object v;
                    try { v = r.IsDBNull(i) ? null : r.GetValue(i); }
                    catch (Exception) { v = new DateTime(1900, 1, 1); } // zero date
                    // Dates before 1900, and zero dates the driver cannot read, are sent as 1
                    // January 1900, while SQL Server returns the stored date.
                    if (v is DateTime dt && dt.Year < 1900) v = new DateTime(1900, 1, 1);
                    vals[i] = v;
                }
                RowWriter.Row(w, cols, vals); n++;
            }
            w.Done(done, 0x11, 0xC1, n);
        } while (r.NextResult());
    }

    static ColumnInfo MapColumn(System.Data.Common.DbColumn d)
    {
        var c = new ColumnInfo { Name = d.ColumnName };
        var t = d is MySqlDbColumn m ? m.ProviderType : MySqlDbType.VarChar;
        c.Type = t switch
        {
            MySqlDbType.Bool or MySqlDbType.Bit => Col.Bit,
            MySqlDbType.UByte => Col.Int1,
            MySqlDbType.Byte or MySqlDbType.Int16 => Col.Int2,
            MySqlDbType.UInt16 or MySqlDbType.Int24 or MySqlDbType.UInt24 or MySqlDbType.Int32 => Col.Int4,
            MySqlDbType.Int64 => d.ColumnSize == 21 ? Col.Int4 : Col.Int8, // COUNT(*) is INT in SQL Server
            MySqlDbType.UInt32 => Col.Int8,
            MySqlDbType.UInt64 or MySqlDbType.Decimal or MySqlDbType.NewDecimal => Col.Numeric,
            MySqlDbType.Float => Col.Flt4,
            MySqlDbType.Double => Col.Flt8,
            MySqlDbType.Date or MySqlDbType.Newdate => Col.Date,
            MySqlDbType.DateTime or MySqlDbType.Timestamp => Col.DateTime,
            MySqlDbType.Time => Col.Time,
            MySqlDbType.Blob or MySqlDbType.LongBlob or MySqlDbType.MediumBlob or MySqlDbType.TinyBlob => Col.VarBinMax,
            MySqlDbType.Binary or MySqlDbType.VarBinary => d.ColumnSize <= 8000 ? Col.VarBinary : Col.VarBinMax,
            MySqlDbType.Guid => Col.Guid,
            _ => d.ColumnSize is > 0 and <= 4000 ? Col.NVarChar : Col.NVarMax
        };
        if (c.Type == Col.Numeric)
        {
            c.Scale = (byte)Math.Min(d.NumericScale ?? 0, 38);
            c.Prec = (byte)Math.Clamp(t == MySqlDbType.UInt64 ? 20 : d.NumericPrecision ?? 18, Math.Max(c.Scale, (byte)1), 38);
        }
        return c;
    }

    void LoadColTypes()
    {
        var m = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        foreach (var r in Query("SELECT column_name, data_type, column_type FROM information_schema.columns WHERE table_schema=DATABASE()"))
        {
            var name = r[0].ToString(); var t = r[2].ToString() == "tinyint(1)" ? "bit" : r[1].ToString();
            if (!m.TryGetValue(name, out var s)) m[name] = s = new();
            s.Add(t);
        }
        tr.ColTypes = m; colTypesDirty = false;
    }

    (int, string) MapError(MySqlException e)
    {
        var msg = e.Message;
        string Q(int k) { var parts = msg.Split('\''); return parts.Length > k ? parts[k] : ""; }
        string Spell(string n) { n = n.Contains('.') ? n[(n.LastIndexOf('.') + 1)..] : n; return tr.Names.TryGetValue(n, out var s) ? s : n; }
        // Any duplicate key becomes error 2627 with a primary key message, even for a unique
        // index, which SQL Server reports as 2601.
        return e.ErrorCode switch
        {
            MySqlErrorCode.NoSuchTable => (208, $"Invalid object name '{Spell(Q(1))}'."),
            MySqlErrorCode.BadFieldError => (207, $"Invalid column name '{Spell(Q(1))}'."),
            MySqlErrorCode.TableExists => (2714, $"There is already an object named '{Spell(Q(1))}' in the database."),
            MySqlErrorCode.DuplicateKeyEntry => (2627, $"Violation of PRIMARY KEY constraint. Cannot insert duplicate key. The duplicate key value is ({Q(1)})."),
            MySqlErrorCode.DuplicateFieldName => (2705, $"Column names in each table must be unique. Column name '{Spell(Q(1))}' is specified more than once."),
            MySqlErrorCode.ColumnCannotBeNull => (515, $"Cannot insert the value NULL into column '{Spell(Q(1))}'; column does not allow nulls. INSERT fails."),
            MySqlErrorCode.ParseError => (102, "Incorrect syntax: " + msg),
            _ => (50000, msg)
        };
    }
}
