// CentralServer: a local stand-in for the courier company's central web services (NOT the real
// service). The program runs with http_proxy/https_proxy pointing here; plain HTTP arrives as
// absolute-URI requests, HTTPS as CONNECT (TLS is ended here with a leaf certificate signed by the
// local CA in run/). Every request is answered by its path, whatever the host name, from the central
// MariaDB database (central.sql, setup-db.sh); nothing is forwarded and nothing leaves the machine.
// Usage: dotnet run -- [port]   env: CENTRAL_PORT (18080), CENTRAL_EXTRA_PORTS ("8524": direct HTTP,
// for localhost services), CENTRAL_RUN (run dir), CENTRAL_DB_HOST/PORT/SOCKET/USER/PASSWORD.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using MySqlConnector;

class Req
{
    public string Method, Path = "/", Host = "";
    public Dictionary<string, string> Q = new(StringComparer.OrdinalIgnoreCase), H = new(StringComparer.OrdinalIgnoreCase);
    public byte[] Body = Array.Empty<byte>();
    public string[] Seg = Array.Empty<string>();
    public string Text => Encoding.UTF8.GetString(Body).TrimStart('\uFEFF');
}

class Resp
{
    public int Code = 200;
    public string Type = "application/json; charset=utf-8", Body = "";
    public byte[] Raw;
    public static Resp Json(JsonNode n, int code = 200) => new() { Code = code, Body = n == null ? "null" : n.ToJsonString(Central.JOpt) };
}

record Route(string Method, string Path, string Keys, Func<Req, Task<Resp>> Run);

static partial class Central
{
    public static readonly JsonSerializerOptions JOpt = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static string Env(string k, string d) => Environment.GetEnvironmentVariable(k) is { Length: > 0 } v ? v : d;
    static string ConnStr;
    static string RunDir;

    static async Task Main(string[] args)
    {
        int port = int.Parse(args.Length > 0 ? args[0] : Env("CENTRAL_PORT", "18080"));
        var dir = AppContext.BaseDirectory;
        while (dir != null && !File.Exists(Path.Combine(dir, "CentralServer.csproj"))) dir = Path.GetDirectoryName(dir);
        RunDir = Env("CENTRAL_RUN", Path.Combine(dir ?? ".", "run"));
        Directory.CreateDirectory(RunDir);
        var sock = Env("CENTRAL_DB_SOCKET", "");
        ConnStr = (sock != "" ? $"Server={sock};Protocol=Unix;" : $"Server={Env("CENTRAL_DB_HOST", "127.0.0.1")};Port={Env("CENTRAL_DB_PORT", "3306")};")
            + $"User ID={Env("CENTRAL_DB_USER", "central")};Password={Env("CENTRAL_DB_PASSWORD", "central")};Database=central;"
            + "TreatTinyAsBoolean=false;ConvertZeroDateTime=true;AllowUserVariables=true;Pooling=true";
        LoadCa();
        var ports = new List<int> { port };
        foreach (var p in Env("CENTRAL_EXTRA_PORTS", "8524").Split(',', StringSplitOptions.RemoveEmptyEntries)) ports.Add(int.Parse(p));
        foreach (var p in ports)
        {
            var l = new TcpListener(IPAddress.Loopback, p);
            try { l.Start(); } catch (SocketException e) { Console.Error.WriteLine($"port {p}: {e.Message}"); if (p == port) return; continue; }
            _ = Task.Run(async () => { while (true) { var c = await l.AcceptTcpClientAsync(); _ = Task.Run(() => Client(c)); } });
        }
        Console.WriteLine($"CentralServer (stand-in) listening on 127.0.0.1:{string.Join(",", ports)}, CA {Path.Combine(RunDir, "ca.crt")}");
        await Task.Delay(Timeout.Infinite);
    }

    // ---------- HTTP/1.1 proxy endpoint ----------
    static async Task Client(TcpClient c)
    {
        using (c)
            try { await Serve(c.GetStream(), null); }
            catch (Exception e) when (e is IOException or System.Security.Authentication.AuthenticationException or ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection: " + e.Message); }
    }

    static async Task Serve(Stream s, string tlsHost)
    {
        var rd = new Reader(s);
        while (true)
        {
            var line = await rd.Line();
            if (line == null) return;
            if (line == "") continue;
            var parts = line.Split(' ');
            if (parts.Length < 3) return;
            var r = new Req { Method = parts[0].ToUpperInvariant() };
            string h;
            while ((h = await rd.Line()) is { Length: > 0 })
            {
                int i = h.IndexOf(':');
                if (i > 0) r.H[h[..i].Trim()] = h[(i + 1)..].Trim();
            }
            if (r.Method == "CONNECT")
            {
                var host = parts[1].Split(':')[0];
                await Write(s, "HTTP/1.1 200 Connection established\r\n\r\n");
                var ssl = new SslStream(s, false);
                try { await ssl.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = CertFor(host) }); }
                catch (Exception e) { Console.Error.WriteLine($"TLS {host}: {e.Message}"); return; }
                await Serve(ssl, host);
                return;
            }
            var target = parts[1];
            Uri u = target.StartsWith("/") ? new Uri("http://" + (r.H.GetValueOrDefault("Host") ?? tlsHost ?? "localhost") + target) : new Uri(target);
            r.Host = tlsHost ?? u.Host;
            r.Path = Uri.UnescapeDataString(u.AbsolutePath);
            foreach (var kv in u.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int i = kv.IndexOf('=');
                string k = Unesc(i < 0 ? kv : kv[..i]), v = i < 0 ? "" : Unesc(kv[(i + 1)..]);
                r.Q[k] = v;
            }
            if (r.H.TryGetValue("Expect", out var ex) && ex.Contains("100-continue", StringComparison.OrdinalIgnoreCase))
                await Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
            if (r.H.TryGetValue("Content-Length", out var cl)) r.Body = await rd.Bytes(int.Parse(cl));
            else if (r.H.GetValueOrDefault("Transfer-Encoding", "").Contains("chunked", StringComparison.OrdinalIgnoreCase))
            {
                var ms = new MemoryStream();
                int n;
                while ((n = Convert.ToInt32((await rd.Line() ?? "0").Split(';')[0].Trim(), 16)) > 0) { ms.Write(await rd.Bytes(n)); await rd.Line(); }
                while ((await rd.Line()) is { Length: > 0 }) { }
                r.Body = ms.ToArray();
            }
            Resp resp;
            try { resp = await Dispatch(r); }
            catch (Exception e) { Console.Error.WriteLine($"{r.Method} {r.Path}: {e.Message}"); resp = Resp.Json(new JsonObject { ["status"] = 0, ["message"] = e.Message }, 500); }
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {r.Method} {(tlsHost != null ? "https" : "http")}://{r.Host}{u.PathAndQuery} -> {resp.Code}");
            var body = resp.Raw ?? Encoding.UTF8.GetBytes(resp.Body);
            bool close = r.H.GetValueOrDefault("Connection", "").Equals("close", StringComparison.OrdinalIgnoreCase)
                || r.H.GetValueOrDefault("Proxy-Connection", "").Equals("close", StringComparison.OrdinalIgnoreCase);
            var head = $"HTTP/1.1 {resp.Code} {(resp.Code == 200 ? "OK" : ((HttpStatusCode)resp.Code).ToString())}\r\nContent-Type: {resp.Type}\r\n"
                + $"Content-Length: {body.Length}\r\nConnection: {(close ? "close" : "keep-alive")}\r\n"
                + (resp.Code == 401 ? "WWW-Authenticate: Basic realm=\"central\"\r\n" : "") + "\r\n";
            await Write(s, head);
            if (r.Method != "HEAD") await s.WriteAsync(body);
            await s.FlushAsync();
            if (close) return;
        }
    }

    static string Unesc(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    static Task Write(Stream s, string t) => s.WriteAsync(Encoding.ASCII.GetBytes(t)).AsTask();

    class Reader(Stream s)
    {
        readonly byte[] buf = new byte[8192];
        int pos, len;
        async Task<bool> Fill() { pos = 0; len = await s.ReadAsync(buf); return len > 0; }
        public async Task<string> Line()
        {
            var sb = new StringBuilder();
            while (true)
            {
                if (pos >= len && !await Fill()) return sb.Length > 0 ? sb.ToString() : null;
                char ch = (char)buf[pos++];
                if (ch == '\n') return sb.ToString().TrimEnd('\r');
                sb.Append(ch);
            }
        }
        public async Task<byte[]> Bytes(int n)
        {
            var b = new byte[n];
            for (int o = 0; o < n;)
            {
                if (pos >= len && !await Fill()) throw new IOException("body cut short");
                int k = Math.Min(n - o, len - pos);
                Array.Copy(buf, pos, b, o, k); pos += k; o += k;
            }
            return b;
        }
    }

    // ---------- certificates ----------
    static X509Certificate2 Ca;
    static readonly RSA LeafKey = RSA.Create(2048);
    static readonly Dictionary<string, X509Certificate2> Leaves = new(StringComparer.OrdinalIgnoreCase);

    static void LoadCa()
    {
        string crt = Path.Combine(RunDir, "ca.crt"), key = Path.Combine(RunDir, "ca.key");
        if (!File.Exists(crt) || !File.Exists(key))
        {
            using var rsa = RSA.Create(2048);
            var req = new CertificateRequest("CN=CentralServer stand-in local CA " + Guid.NewGuid().ToString("N")[..8], rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));
            using var ca = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(5));
            File.WriteAllText(crt, ca.ExportCertificatePem() + "\n");
            File.WriteAllText(key, rsa.ExportPkcs8PrivateKeyPem() + "\n");
        }
        Ca = X509Certificate2.CreateFromPemFile(crt, key);
    }

    static X509Certificate2 CertFor(string host)
    {
        lock (Leaves)
        {
            if (Leaves.TryGetValue(host, out var c)) return c;
            var req = new CertificateRequest("CN=" + host, LeafKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            if (IPAddress.TryParse(host, out var ip)) san.AddIpAddress(ip); else san.AddDnsName(host);
            req.CertificateExtensions.Add(san.Build());
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
            req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            req.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(Ca, true, false));
            var from = DateTimeOffset.UtcNow.AddDays(-1);
            using var leaf = req.Create(Ca, from > Ca.NotBefore ? from : Ca.NotBefore, DateTimeOffset.UtcNow.AddYears(1), RandomNumberGenerator.GetBytes(16));
            using var withKey = leaf.CopyWithPrivateKey(LeafKey);
            return Leaves[host] = X509CertificateLoader.LoadPkcs12(withKey.Export(X509ContentType.Pkcs12), null);
        }
    }

    // ---------- routing ----------
    static async Task<Resp> Dispatch(Req r)
    {
        var segs = r.Path.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
        var keys = string.Join(",", r.Q.Keys.Select(k => k.ToLowerInvariant()).Order());
        foreach (var rt in Routes)
        {
            if (rt.Method != r.Method && !(rt.Method == "GET" && r.Method == "HEAD")) continue;
            var ps = rt.Path.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (ps.Length != segs.Length) continue;
            var caps = new List<string>();
            bool ok = true;
            for (int i = 0; i < ps.Length && ok; i++)
                if (ps[i] == "{}") caps.Add(segs[i]); else ok = ps[i].Equals(segs[i], StringComparison.OrdinalIgnoreCase);
            if (!ok) continue;
            if (rt.Keys != "*" && rt.Keys.ToLowerInvariant() != keys) continue;
            r.Seg = caps.ToArray();
            return await rt.Run(r);
        }
        return Resp.Json(new JsonObject { ["status"] = 0, ["message"] = $"no such endpoint: {r.Method} {r.Path}" }, 404);
    }

    // ---------- database ----------
    static async Task<MySqlConnection> Db()
    {
        var c = new MySqlConnection(ConnStr);
        await c.OpenAsync();
        return c;
    }

    static MySqlCommand Cmd(MySqlConnection c, string sql, Req r, params (string, object)[] extra)
    {
        var cmd = new MySqlCommand(sql, c);
        if (r != null)
        {
            foreach (var kv in r.Q) cmd.Parameters.AddWithValue("@" + kv.Key.Replace('.', '_'), kv.Value);
            for (int i = 0; i < r.Seg.Length; i++) cmd.Parameters.AddWithValue("@p" + i, r.Seg[i]);
            if (sql.Contains("@body")) cmd.Parameters.AddWithValue("@body", r.Text.Trim().Trim('"'));
        }
        foreach (var (k, v) in extra) cmd.Parameters.AddWithValue(k, v);
        return cmd;
    }

    static async Task<JsonArray> Rows(MySqlConnection c, string sql, Req r, params (string, object)[] extra)
    {
        var arr = new JsonArray();
        await using var rd = await Cmd(c, sql, r, extra).ExecuteReaderAsync();
        while (await rd.ReadAsync())
        {
            var o = new JsonObject();
            for (int i = 0; i < rd.FieldCount; i++) o[rd.GetName(i)] = Val(rd.GetValue(i));
            arr.Add(o);
        }
        return arr;
    }

    static JsonNode Val(object v) => v switch
    {
        DBNull or null => null,
        DateTime d => JsonValue.Create(d.ToString("yyyy-MM-ddTHH:mm:ss")),
        string s when s.Length > 1 && (s[0] == '[' && s[^1] == ']' || s[0] == '{' && s[^1] == '}') => TryJson(s),
        string s => JsonValue.Create(s),
        decimal m => JsonValue.Create(m),
        double f => JsonValue.Create(f),
        float f => JsonValue.Create(f),
        long or int or short or sbyte or byte or ulong or uint or ushort => JsonValue.Create(Convert.ToInt64(v)),
        bool b => JsonValue.Create(b),
        _ => JsonValue.Create(v.ToString()),
    };

    static JsonNode TryJson(string s)
    {
        try { return JsonNode.Parse(s); } catch (JsonException) { return JsonValue.Create(s); }
    }

    /// <summary>A download: rows of one table or view, filtered by the request's query values.</summary>
    static Func<Req, Task<Resp>> DL(string sql, Func<JsonArray, JsonNode> shape = null, params (string Prop, string Sql, string Col)[] kids) => async r =>
    {
        await using var c = await Db();
        var rows = await Rows(c, sql, r);
        foreach (var (prop, ksql, col) in kids)
            foreach (JsonObject o in rows) o[prop] = await Rows(c, ksql, null, ("@id", o[col]?.ToString()));
        return Resp.Json(shape == null ? rows : shape(rows));
    };

    static readonly string[] KeyNames = { "CN_NUMBER", "Cnno", "CN_no", "track_number", "CN_id", "booked_packet_cn", "CNNO", "Cn_number" };

    static string Key(JsonObject o) => o.Where(p => KeyNames.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
        .Select(p => p.Value?.ToString()).FirstOrDefault(v => !string.IsNullOrWhiteSpace(v));

    static Resp UlResult(bool ok, string msg) => Resp.Json(new JsonObject
    { ["status"] = ok ? 1 : 0, ["message"] = msg, ["Success"] = ok, ["Response"] = msg });

    /// <summary>An upload: a JSON array (or one object) stored row by row in ul_{name}; the batch is
    /// refused when a row has consignment number fields all empty (and no Id) or names an express centre the central data lacks.</summary>
    static Func<Req, Task<Resp>> UL(string name) => async r =>
    {
        JsonNode n;
        try { n = JsonNode.Parse(r.Text); } catch (JsonException e) { return UlResult(false, "bad JSON: " + e.Message); }
        var rows = n as JsonArray ?? new JsonArray(n?.DeepClone());
        var (err, _) = await Store(name, rows);
        return UlResult(err == null, err ?? $"{rows.Count} row(s) saved");
    };

    static async Task<(string Err, List<long> Ids)> Store(string name, JsonArray rows)
    {
        await using var c = await Db();
        var express = new HashSet<string>();
        await using (var rd = await new MySqlCommand("SELECT Express_Id FROM express", c).ExecuteReaderAsync())
            while (await rd.ReadAsync()) express.Add(rd.GetValue(0).ToString());
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i] is not JsonObject o) return ($"row {i + 1} is not an object", null);
            var id = o.FirstOrDefault(p => p.Key.Equals("Id", StringComparison.OrdinalIgnoreCase)).Value?.ToString();
            if (o.Any(p => KeyNames.Contains(p.Key, StringComparer.OrdinalIgnoreCase)) && Key(o) == null && id is null or "" or "0")
                return ($"row {i + 1}: no consignment number", null);
            var ex = o.FirstOrDefault(p => p.Key.Equals("Express_Id", StringComparison.OrdinalIgnoreCase)).Value?.ToString();
            if (ex is { Length: > 0 } && ex != "0" && !express.Contains(ex)) return ($"row {i + 1}: unknown express centre {ex}", null);
        }
        await new MySqlCommand($"CREATE TABLE IF NOT EXISTS `ul_{name}` (id BIGINT AUTO_INCREMENT PRIMARY KEY, k VARCHAR(64) NULL, "
            + "h CHAR(40) NOT NULL UNIQUE, body LONGTEXT NOT NULL, received DATETIME NOT NULL, KEY(k))", c).ExecuteNonQueryAsync();
        var ids = new List<long>();
        await using var tx = await c.BeginTransactionAsync();
        foreach (JsonObject o in rows)
        {
            var body = o.ToJsonString(JOpt);
            var key = Key(o);
            var cmd = new MySqlCommand($"INSERT INTO `ul_{name}` (k, h, body, received) VALUES (@k, SHA1(@b), @b, NOW()) "
                + "ON DUPLICATE KEY UPDATE received = NOW(), id = LAST_INSERT_ID(id)", c, tx);
            cmd.Parameters.AddWithValue("@k", key);
            cmd.Parameters.AddWithValue("@b", body);
            await cmd.ExecuteNonQueryAsync();
            ids.Add(cmd.LastInsertedId);
        }
        await tx.CommitAsync();
        return (null, ids);
    }

    static async Task<long> Next(string series)
    {
        await using var c = await Db();
        var cmd = new MySqlCommand("UPDATE series SET next_no = LAST_INSERT_ID(next_no) + 1 WHERE name = @n; SELECT LAST_INSERT_ID();", c);
        cmd.Parameters.AddWithValue("@n", series);
        return Convert.ToInt64(await cmd.ExecuteScalarAsync());
    }
}
