using System.Net;
using System.Net.Sockets;
using System.Text;
using FENLAZO.Example;
using MobileShared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENLAZO.Tests;

/// <summary>One request the loopback endpoint received.</summary>
public record Request(string Method, string Path, string Body, string Cookies);

/// <summary>
/// A loopback HTTP endpoint in place of the API: it records each request (path, body, cookies) and
/// answers with the JSON given for its path. The app is started once, pointed at it.
/// </summary>
public sealed class Api : IDisposable
{
    static readonly Api instance = new();
    readonly HttpListener listener = new();
    readonly Dictionary<string, (int status, string body)> answers = new();

    public List<Request> Requests { get; } = new();

    public static Api Start()
    {
        instance.answers.Clear();
        lock (instance.Requests) instance.Requests.Clear();
        ConsoleLogger.Quiet = true;
        return instance;
    }

    Api()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string url = $"http://localhost:{port}";
        listener.Prefixes.Add(url + "/");
        listener.Start();
        _ = Task.Run(Serve);
        Host.Start(url);
    }

    /// <summary>Answers requests to the API path (after /DesktopModules/MileTro/API) with the JSON.</summary>
    public Api Answer(string path, string json, int status = 200)
    {
        answers[path] = (status, json);
        return this;
    }

    public Api Answer(string path, object model) => Answer(path, JSonSerializer.SerializeObject(model));

    public Request Last(string path)
    {
        lock (Requests) return Requests.Last(r => r.Path == path);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            var context = await listener.GetContextAsync();
            string path = context.Request.Url!.AbsolutePath.Replace("/DesktopModules/MileTro/API", "");
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            lock (Requests) Requests.Add(new Request(context.Request.HttpMethod, path, body, context.Request.Headers["Cookie"] ?? ""));
            var (status, json) = answers.TryGetValue(path, out var a) ? a : (404, "{}");
            context.Response.StatusCode = status;
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(bytes);
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
