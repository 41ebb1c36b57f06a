using System.Net;
using System.Net.Sockets;

namespace WinUILibrary.Tests;

/// <summary>
/// Serves one page to every request at a free port, reached as 127.0.0.1. It listens for every
/// host name, so it also answers requests sent to it as a proxy.
/// </summary>
internal sealed class PageServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public string Url { get; }

    public PageServer(byte[] body, string contentType)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        Url = $"http://127.0.0.1:{port}/";
        _listener.Prefixes.Add($"http://+:{port}/");
        _listener.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                context.Response.ContentType = contentType;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
    }

    public void Dispose() => _listener.Close();
}
