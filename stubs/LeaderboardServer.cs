// Stand-in for the game's leaderboard server (a game's server, not rebuilt): an HttpListener on
// 127.0.0.1 that takes the form the game posts. action=save_my_record keeps or replaces the
// record of that facebook_id; action=get_record answers {"data":[...]} with the first
// no_of_top_users records by total_score, highest first; anything else: status 400.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

public class LeaderboardServer : IDisposable
{
	static readonly string[] fields = { "facebook_id", "user_name", "total_score", "image" };
	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, Dictionary<string, string>> records = new Dictionary<string, Dictionary<string, string>>();
	public readonly string url;

	public LeaderboardServer()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		url = "http://127.0.0.1:" + port + "/api.php";
		Task.Run(Serve);
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			byte[] body;
			try { body = Encoding.UTF8.GetBytes(Answer(HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd()))); }
			catch (Exception) { body = new byte[0]; context.Response.StatusCode = 400; }
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(body);
			context.Response.Close();
		}
	}

	string Answer(System.Collections.Specialized.NameValueCollection form)
	{
		lock (records)
		{
			switch (form["action"])
			{
				case "save_my_record":
					records[form["facebook_id"]] = fields.ToDictionary(f => f, f => form[f] ?? "");
					return "{\"status\":\"saved\"}";
				case "get_record":
					return JsonSerializer.Serialize(new { data = records.Values.OrderByDescending(r => long.Parse(r["total_score"])).Take(int.Parse(form["no_of_top_users"])) });
				default:
					throw new ArgumentException("unknown action");
			}
		}
	}

	public void Dispose()
	{
		listener.Close();
	}
}
