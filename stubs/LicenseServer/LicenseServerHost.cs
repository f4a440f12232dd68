// Stand-in for XrmToolkit's licence server, over HTTP on 127.0.0.1: it refuses every activation, check and
// deactivation, so no licence is ever granted.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LicenseServer
{
    public sealed class LicenseServerHost : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        private LicenseServerHost(int port)
        {
            Url = $"http://127.0.0.1:{port}/api/licensing";
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        public int Requests { get; private set; }

        /// <summary>
        /// Starts the licence server on the port, or on a free one when it is 0.
        /// </summary>
        public static LicenseServerHost Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            return new LicenseServerHost(port);
        }

        public void Dispose() => _listener.Close();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                Requests++;
                byte[] body = Encoding.UTF8.GetBytes("{\"ErrorReason\":\"The licence server refused the request: the licence key is not valid.\"}");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
