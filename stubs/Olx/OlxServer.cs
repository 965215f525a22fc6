/*
 * Stand-in for the OLX site: listens on 127.0.0.1 at the port given as its argument and serves
 * GET /api/items?q=&page= (ads whose title holds q, any case, PageSize a page, in olx.json's order)
 * and GET /api/users/{id} (404 for an unknown user) from olx.json beside it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

/// <summary>
/// Loads olx.json once when Start runs, then one background thread answers requests one at a time
/// from that data, while Main sleeps forever to keep the process alive.
/// </summary>
public static class OlxServer
{
    const int PageSize = 3;

    static void Main(string[] args)
    {
        Start(int.Parse(args[0]));
        Console.WriteLine($"OLX stand-in on http://127.0.0.1:{args[0]}/");
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port)
    {
        var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "olx.json")));
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try
                {
                    Serve(listener.GetContext(), data);
                }
                catch (HttpListenerException)
                {
                }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    static void Serve(HttpListenerContext context, JObject data)
    {
        var path = context.Request.Url.AbsolutePath;
        JToken answer = null;
        if (path == "/api/items")
        {
            var q = context.Request.QueryString["q"] ?? "";
            var page = int.Parse(context.Request.QueryString["page"] ?? "1");
            var ads = data["ads"].Where(ad => ((string)ad["title"]).IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0);
            answer = new JObject { ["data"] = new JArray(ads.Skip((page - 1) * PageSize).Take(PageSize)) };
        }
        else if (path.StartsWith("/api/users/"))
        {
            var user = data["users"].FirstOrDefault(u => (string)u["id"] == path.Substring("/api/users/".Length));
            if (user != null) answer = new JObject { ["data"] = user };
        }
        var body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "{}");
        context.Response.StatusCode = answer == null ? 404 : 200;
        context.Response.ContentType = "application/json";
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }
}
