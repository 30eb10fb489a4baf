// Stand-in for the game's PHP server: answers the scripts' URLs from players.txt and ads.txt, changes kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace GameServer
{
	public class Server
	{
		public string BaseUrl;

		// Each record: id, email, password, tickets, deposit, money, process.
		private readonly List<string[]> players = new List<string[]>();
		private readonly string[] ads;
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, Func<Dictionary<string, string>, string>> routes;

		private Server(int port)
		{
			BaseUrl = "http://127.0.0.1:" + port + "/";
			foreach (string line in DataLines("players.txt"))
				players.Add(line.Split(';'));
			ads = DataLines("ads.txt").ToArray();
			routes = new Dictionary<string, Func<Dictionary<string, string>, string>>
			{
				{ "GET /unityusers.php", f => UserList() },
				{ "POST /unityinsertuser.php", InsertUser },
				{ "POST /unityupdatetickets.php", f => SetField(f["useridPost"], 3, f["userticketsPost"]) },
				{ "POST /unitydeposit.php", f => SetField(f["useridPost"], 4, f["userdepositPost"]) },
				{ "GET /unitytopplayers.php", f => TopPlayers() },
				{ "GET /unitychecknetfreq.php", f => "1;netchecker;" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ";" + players.Count + ";ok;" },
				{ "GET /unityAddsPriority.php", f => string.Join(";", ads) + ";" },
			};
		}

		public static Server Start(int port)
		{
			Server s = new Server(port);
			s.listener.Prefixes.Add(s.BaseUrl);
			s.listener.Start();
			Thread t = new Thread(s.Serve);
			t.IsBackground = true;
			t.Start();
			return s;
		}

		public void Stop()
		{
			listener.Close();
		}

		// Data files sit beside the assembly; lines starting with '#' and blank lines are skipped.
		private static IEnumerable<string> DataLines(string name)
		{
			string dir = Path.GetDirectoryName(typeof(Server).Assembly.Location);
			return File.ReadAllLines(Path.Combine(dir, name))
				.Where(l => l.Trim().Length > 0 && !l.StartsWith("#"));
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				Handle(ctx);
			}
		}

		private void Handle(HttpListenerContext ctx)
		{
			string key = ctx.Request.HttpMethod + " /" + ctx.Request.Url.AbsolutePath.TrimStart('/');
			string reply;
			int status = 200;
			Func<Dictionary<string, string>, string> route;
			if (routes.TryGetValue(key, out route))
			{
				string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
				try
				{
					lock (players)
						reply = route(ParseForm(body));
				}
				catch (Exception e)
				{
					// A missing field or a bad number: report it instead of killing the serving thread.
					status = 500;
					reply = e.Message;
				}
			}
			else
			{
				status = 404;
				reply = "not found";
			}
			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = "text/plain; charset=utf-8";
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}

		// application/x-www-form-urlencoded, as Unity's WWWForm sends it.
		private static Dictionary<string, string> ParseForm(string body)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string pair in body.Split('&'))
			{
				if (pair.Length == 0) continue;
				int eq = pair.IndexOf('=');
				string k = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
				form[k] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
			}
			return form;
		}

		private string UserList()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string[] p in players.OrderBy(p => int.Parse(p[0])))
				sb.Append(string.Join(";", p)).Append(';');
			return sb.ToString();
		}

		private string InsertUser(Dictionary<string, string> f)
		{
			string[] names = { "useridPost", "emailPost", "passwordPost", "ticketsPost", "depositPost", "moneyPost", "processPost" };
			players.Add(names.Select(n => f[n]).ToArray());
			return "ok";
		}

		private string SetField(string id, int field, string value)
		{
			string[] p = players.FirstOrDefault(r => r[0] == id);
			if (p == null)
				return "no player " + id;
			p[field] = value;
			return "ok";
		}

		// 20 rows of email;tickets; best first, padded with empty rows.
		private string TopPlayers()
		{
			StringBuilder sb = new StringBuilder();
			List<string[]> best = players.OrderByDescending(p => int.Parse(p[3])).Take(20).ToList();
			foreach (string[] p in best)
				sb.Append(p[1]).Append(';').Append(p[3]).Append(';');
			for (int i = best.Count; i < 20; i++)
				sb.Append(";;");
			return sb.ToString();
		}
	}

	public static class Program
	{
		public static void Main(string[] args)
		{
			Server s = Server.Start(args.Length > 0 ? int.Parse(args[0]) : 8642);
			Console.WriteLine(s.BaseUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
