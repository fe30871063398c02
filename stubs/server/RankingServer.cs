// Stands in for the game's own web server (ranking, notice, ghost files), which is not rebuilt here.
// Plain HTTP on 127.0.0.1 (HttpListener); records and ghost files are kept in memory, nothing canned.
// Wire formats are those Billboard.cs and CarGhostRecord.cs read and write.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

public class RankingServer
{
	readonly string notice;
	readonly object gate = new object();
	readonly List<string[]> records = new List<string[]>();
	readonly Dictionary<string, byte[]> ghosts = new Dictionary<string, byte[]>();
	HttpListener listener;

	public int Port { get; private set; }
	public string Address => "127.0.0.1:" + Port;
	public string[] Records { get { lock (gate) return records.Select(r => string.Join("|", r)).ToArray(); } }
	public Dictionary<string, byte[]> Ghosts { get { lock (gate) return new Dictionary<string, byte[]>(ghosts); } }

	public RankingServer(string notice) { this.notice = notice; }

	public static void Main(string[] args)
	{
		var s = new RankingServer(args.Length > 1 ? args[1] : "");
		s.Start(args.Length > 0 ? int.Parse(args[0]) : 8081);
		Console.WriteLine(s.Address);
		Thread.Sleep(Timeout.Infinite);
	}

	public void Start(int port = 0)
	{
		if (port == 0) {
			var t = new TcpListener(IPAddress.Loopback, 0);
			t.Start();
			port = ((IPEndPoint)t.LocalEndpoint).Port;
			t.Stop();
		}
		Port = port;
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Loop) { IsBackground = true }.Start();
	}

	public void Stop() { listener.Close(); }

	void Loop()
	{
		while (true) {
			HttpListenerContext c;
			try { c = listener.GetContext(); } catch (Exception) { return; }
			try { Serve(c); } catch (Exception e) { Console.Error.WriteLine(e.Message); }
			finally { c.Response.Close(); }
		}
	}

	void Serve(HttpListenerContext c)
	{
		var q = c.Request;
		string path = Uri.UnescapeDataString(q.Url.AbsolutePath);
		var body = new MemoryStream();
		q.InputStream.CopyTo(body);
		var f = Form(q.ContentType ?? "", body.ToArray());
		int g = path.IndexOf("/CarGhostData/");
		byte[] o = null;
		lock (gate) {
			if (q.HttpMethod == "POST" && f.TryGetValue("carGhostDataType", out var t)
				&& f.TryGetValue(Text(t) + "Name", out var n) && f.TryGetValue(Text(t), out var d)) {
				ghosts[Text(n)] = d;
				o = Bytes("ok");
			}
			else if (path == "/rxkb1IP.txt") o = Bytes(Address);
			else if (path == "/notice.txt") o = Bytes(notice);
			else if (path == "/Billboard.aspx") o = Bytes(Billboard(q, f));
			else if (g >= 0 && ghosts.TryGetValue(path.Substring(g + 14), out var gd)) o = gd;
		}
		if (o == null) { c.Response.StatusCode = 404; o = Bytes("error"); }
		c.Response.ContentType = path.EndsWith(".dat") && c.Response.StatusCode == 200 ? "application/octet-stream" : "text/plain; charset=utf-8";
		c.Response.OutputStream.Write(o, 0, o.Length);
	}

	// Billboard.cs: POST one empty-named field "name|m:ss:ff|map|car" -> "MyRank|map|rank0";
	// GET ?playerAction=refresh&mapID=N -> "Refresh|N|name,time,car|..." best first, at most 30 rows.
	string Billboard(HttpListenerRequest q, Dictionary<string, byte[]> f)
	{
		if (q.HttpMethod == "GET") {
			if (q.QueryString["playerAction"] != "refresh" || !int.TryParse(q.QueryString["mapID"], out int m)) return "error";
			return string.Join("|", new[] { "Refresh", m.ToString() }.Concat(Board(m).Take(30).Select(r => r[0] + "," + r[1] + "," + r[3])));
		}
		if (!f.TryGetValue("", out var v)) return "error";
		var rec = Text(v).Split('|');
		if (rec.Length != 4 || rec[0].Contains(',') || Time(rec[1]) < 0 || !int.TryParse(rec[2], out int map) || !byte.TryParse(rec[3], out _)) return "error";
		records.Add(rec);
		return "MyRank|" + map + "|" + Board(map).IndexOf(rec);
	}

	List<string[]> Board(int map) => records.Where(r => int.Parse(r[2]) == map).OrderBy(r => Time(r[1])).ToList();

	static long Time(string t)
	{
		var p = t.Split(':');
		return p.Length == 3 && uint.TryParse(p[0], out var m) && uint.TryParse(p[1], out var s) && uint.TryParse(p[2], out var h) && s < 100 && h < 100
			? m * 10000L + s * 100 + h : -1;
	}

	// A form body: application/x-www-form-urlencoded (k=v&...) or multipart/form-data (boundary from Content-Type).
	static Dictionary<string, byte[]> Form(string type, byte[] body)
	{
		var f = new Dictionary<string, byte[]>();
		string s = Encoding.Latin1.GetString(body);
		int b = type.IndexOf("boundary=");
		if (b < 0) {
			foreach (var kv in s.Split('&')) {
				int e = kv.IndexOf('=');
				if (e >= 0) f[WebUtility.UrlDecode(kv.Substring(0, e))] = Bytes(WebUtility.UrlDecode(kv.Substring(e + 1)));
			}
			return f;
		}
		foreach (var part in s.Split("--" + type.Substring(b + 9).Split(';')[0].Trim('"'))) {
			int h = part.IndexOf("\r\n\r\n");
			var n = Regex.Match(part.Substring(0, Math.Max(h, 0)), "\\bname=\"?([^\";\r\n]*)");
			if (!n.Success) continue;
			string v = part.Substring(h + 4);
			f[n.Groups[1].Value] = Encoding.Latin1.GetBytes(v.EndsWith("\r\n") ? v[..^2] : v);
		}
		return f;
	}

	static byte[] Bytes(string s) => Encoding.UTF8.GetBytes(s);
	static string Text(byte[] b) => Encoding.UTF8.GetString(b);
}
