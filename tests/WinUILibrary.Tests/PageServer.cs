using System.Net;
using System.Net.Sockets;

namespace WinUILibrary.Tests;

/// <summary>
/// Serves one page to every request on 127.0.0.1 at a free port.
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
        _listener.Prefixes.Add(Url);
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
