// Stand-in for the REST backend of this project, written from the client's calls
// (src/Rest/Client.cs). Small, in-memory, one request at a time; data from data/*.json.
// Usage: Server.exe PORT [DATADIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    const StringComparison IC = StringComparison.OrdinalIgnoreCase;
    static readonly TimeSpan ScanTimeout = TimeSpan.FromSeconds(120);
    static JToken Accounts, Users, Drives, Domains, Ksu, LegalHolds;
    static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>(); // SESSION -> ntAccount
    static readonly Dictionary<string, (string Host, DateTime At)> Scans = new Dictionary<string, (string, DateTime)>(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, int> Usage = new Dictionary<string, int>();
    static readonly Dictionary<string, string> Owners = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    static readonly List<JObject> Logs = new List<JObject>();

    static int Main(string[] args)
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true });
        if (args.Length < 1 || !int.TryParse(args[0], out int port)) { Console.Error.WriteLine("usage: Server.exe PORT [DATADIR]"); return 2; }
        string dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        JToken Load(string name) => JToken.Parse(File.ReadAllText(Path.Combine(dir, name), Encoding.UTF8));
        Accounts = Load("accounts.json"); Users = Load("users.json"); Drives = Load("drives.json");
        Domains = Load("domains.json"); Ksu = Load("ksu.json"); LegalHolds = Load("legalholds.json");

        string prefix = "http://localhost:" + port + "/";
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        Console.WriteLine("LISTENING " + prefix);
        while (true)
        {
            var ctx = listener.GetContext();
            try { Handle(ctx.Request, ctx.Response); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { Reply(ctx.Response, 500, "internal error"); } catch { }
            }
        }
    }

    static void Handle(HttpListenerRequest req, HttpListenerResponse res)
    {
        string raw = req.RawUrl;
        int qi = raw.IndexOf('?');
        string path = qi < 0 ? raw : raw.Substring(0, qi);
        var q = ParseForm(qi < 0 ? "" : raw.Substring(qi + 1));
        string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
        string route = req.HttpMethod + " " + path;

        if (route == "POST /login")
        {
            var f = ParseForm(body);
            var acc = Accounts.FirstOrDefault(a => (string)a["username"] == Get(f, "username") && (string)a["password"] == Get(f, "password"));
            if (acc == null) { Reply(res, 401, "bad credentials"); return; }
            string id = Guid.NewGuid().ToString("N");
            Sessions[id] = (string)acc["ntAccount"];
            res.AppendHeader("Set-Cookie", "SESSION=" + id + "; Path=/");
            Reply(res, 200, "");
            return;
        }
        if (path != "/rest" && !path.StartsWith("/rest/")) { Reply(res, 404, "not found"); return; }
        string me = null;
        foreach (var c in (req.Headers["Cookie"] ?? "").Split(';').Select(s => s.Trim()))
            if (c.StartsWith("SESSION=") && Sessions.TryGetValue(c.Substring(8), out var who)) me = who;
        if (me == null) { Reply(res, 401, "not signed in"); return; }

        string p = Get(q, "uncpath");
        switch (route)
        {
            case "GET /rest/test/ping": Reply(res, 200, "pong"); return;
            case "GET /rest/masterdata/ksu/all": Json(res, Ksu); return;
            case "GET /rest/masterdata/legalhold/all": Json(res, LegalHolds); return;
            case "GET /rest/masterdata/project/tags": Json(res, Drive(p)?["projects"] ?? new JArray()); return;
            case "GET /rest/masterdata/usage":
            {
                string type = Get(q, "type").ToUpperInvariant();
                if ((type != "KSU" && type != "PROJECT") || !bool.TryParse(Get(q, "isAdd"), out bool add) || !int.TryParse(Get(q, "id"), out int tagId))
                { Reply(res, 400, "bad usage parameters"); return; }
                string key = type + " " + tagId;
                Usage.TryGetValue(key, out int n);
                Usage[key] = n = Math.Max(0, n + (add ? 1 : -1));
                Console.WriteLine("USAGE " + key + " " + n);
                Reply(res, 200, "");
                return;
            }
            case "GET /rest/drive/check": Reply(res, 200, Bool(Drive(p) != null)); return;
            case "GET /rest/folder/isOwner":
            {
                if (!Owners.TryGetValue(p, out string owner)) owner = (string)Drive(p)?["owner"];
                Reply(res, 200, Bool(owner != null && owner.Equals(Get(q, "ntuser"), IC)));
                return;
            }
            case "GET /rest/folder/hasChangeRight":
                Reply(res, 200, Bool(Drive(p)?["changeRight"]?.Any(u => ((string)u).Equals(Get(q, "ntuser"), IC)) == true));
                return;
            case "GET /rest/scan/start": case "GET /rest/scan/heartbeat": case "GET /rest/scan/finish":
                Scan(res, path.Substring("/rest/scan/".Length).ToUpperInvariant(), p, Get(q, "hostname"), Get(q, "username"), me);
                return;
            case "POST /rest/log/entries":
            {
                JArray entries;
                try { entries = JArray.Parse(body); } catch (JsonException) { Reply(res, 400, "bad JSON"); return; }
                string ts = Get(q, "timestamp"), unc = Get(q, "uncPath");
                foreach (var e in entries.OfType<JObject>())
                {
                    Logs.Add(new JObject(new JProperty("timestamp", ts), new JProperty("uncPath", unc), new JProperty("entry", e)));
                    Console.WriteLine($"LOG {ts} {unc} type={Field(e, "type")} file={Field(e, "fileName")} status={Field(e, "changeStatus")} content={Field(e, "tagContent")}");
                }
                Reply(res, 200, "");
                return;
            }
            case "GET /rest/usersearch/domainlist": Json(res, Domains); return;
            case "GET /rest/usersearch/current": Reply(res, 200, me); return;
            case "GET /rest/usersearch/query": Query(res, q); return;
            case "POST /rest/owner/change":
            {
                JObject o;
                try { o = JObject.Parse(body); } catch (JsonException) { Reply(res, 400, "bad JSON"); return; }
                string nt = (string)o["nt_account"];
                if (nt == null || !Users.Any(u => nt.Equals((string)u["domainNt"], IC))) { Reply(res, 400, "unknown nt_account"); return; }
                foreach (var file in (o["files"] as JArray ?? new JArray()).Select(t => (string)t).Where(t => !string.IsNullOrEmpty(t)))
                {
                    Owners[file] = nt;
                    Console.WriteLine("OWNER " + file + " " + nt);
                }
                Reply(res, 200, "");
                return;
            }
            default: Reply(res, 404, "not found"); return;
        }
    }

    // The scan of a drive is held by one hostname; key is the drive's uncPath (or the path itself off any drive).
    static void Scan(HttpListenerResponse res, string op, string path, string host, string user, string me)
    {
        if (path == "" || host == "") { Reply(res, 400, "uncpath and hostname required"); return; }
        string key = (string)Drive(path)?["uncPath"] ?? path;
        bool has = Scans.TryGetValue(key, out var held);
        bool mine = has && held.Host.Equals(host, IC);
        int code = 200;
        if (!user.Equals(me, IC)) code = 401;
        else if (op == "FINISH") { if (mine) Scans.Remove(key); }
        else if (has && !mine && DateTime.UtcNow - held.At < ScanTimeout) code = 412;
        else Scans[key] = (host, DateTime.UtcNow);
        Console.WriteLine(code == 200 ? $"SCAN {op} {path} {host}" : $"SCAN REFUSED {code} {path} {host}");
        Reply(res, code, "");
    }

    static readonly (string Param, string Field)[] Criteria =
    {
        ("firstName", "firstName"), ("lastName", "lastName"), ("departmentCode", "department"),
        ("phoneNumber", "phone"), ("email", "mail"), ("ntAccount", "domainNt"),
    };

    static void Query(HttpListenerResponse res, Dictionary<string, string> q)
    {
        var given = Criteria.Where(c => Get(q, c.Param) != "").ToList();
        if (given.Count == 0) { Reply(res, 400, "error.ad.noCriteria"); return; }
        string domain = Get(q, "domainMapping");
        bool Matches(JToken u, (string Param, string Field) c)
        {
            string v = (string)u[c.Field] ?? "", s = Get(q, c.Param);
            int bs = v.IndexOf('\\');
            return v.StartsWith(s, IC) || (c.Field == "domainNt" && bs >= 0 && v.Substring(bs + 1).StartsWith(s, IC));
        }
        var hits = Users.Where(u => (domain == "" || domain.Equals((string)u["domain"], IC)) && given.All(c => Matches(u, c))).ToList();
        if (hits.Count == 0) { Reply(res, 404, "error.ad.noHits"); return; }
        if (hits.Count > 20) { Reply(res, 400, "error.ad.tooManyHits"); return; }
        string[] fields = { "firstName", "lastName", "department", "phone", "mail", "domainNt" };
        Json(res, new JArray(hits.Select(u => new JObject(fields.Select(f => new JProperty(f, u[f]))))));
    }

    // A path lies on a drive when it equals the drive's uncPath or starts with uncPath + "\" (case-insensitive).
    static JToken Drive(string path) => Drives.FirstOrDefault(d =>
    {
        string u = (string)d["uncPath"];
        return path.Equals(u, IC) || path.StartsWith(u + "\\", IC);
    });

    static string Field(JObject e, string name) =>
        ((string)e[name] ?? "").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");

    static string Bool(bool b) => b ? "true" : "false";

    static string Get(Dictionary<string, string> d, string key) => d.TryGetValue(key, out var v) ? v : "";

    static Dictionary<string, string> ParseForm(string s)
    {
        var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var pair in s.Split('&').Where(x => x != ""))
        {
            int eq = pair.IndexOf('=');
            string k = eq < 0 ? pair : pair.Substring(0, eq), v = eq < 0 ? "" : pair.Substring(eq + 1);
            d[Uri.UnescapeDataString(k.Replace('+', ' '))] = Uri.UnescapeDataString(v.Replace('+', ' '));
        }
        return d;
    }

    static void Json(HttpListenerResponse res, JToken t) => Reply(res, 200, t.ToString(Formatting.None), "application/json");

    static void Reply(HttpListenerResponse res, int code, string text, string type = "text/plain")
    {
        byte[] b = Encoding.UTF8.GetBytes(text ?? "");
        res.StatusCode = code;
        res.ContentType = type + "; charset=utf-8";
        res.ContentLength64 = b.Length;
        res.OutputStream.Write(b, 0, b.Length);
        res.Close();
    }
}
