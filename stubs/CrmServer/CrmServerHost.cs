// Stand-in for a Dynamics CRM organisation and its sign-in service: the HTTP host on 127.0.0.1. It serves each
// organisation of the data file under /{UniqueName} (the SOAP organisation endpoint, and the Web API address
// that answers 401 naming the sign-in authority) and the sign-in's token endpoint under /{tenant}/oauth2/token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace CrmServer
{
    public sealed class CrmServerHost : IDisposable
    {
        #region Member Variables

        private readonly HttpListener _listener;
        private readonly Dictionary<string, Organization> _organizations = new Dictionary<string, Organization>(StringComparer.OrdinalIgnoreCase);
        private readonly SignInService _signIn;

        #endregion

        #region Constructors

        private CrmServerHost(HttpListener listener, int port, OrganizationDataFile data)
        {
            _listener = listener;
            Port = port;
            BaseUrl = $"http://127.0.0.1:{port}";
            foreach (OrganizationData organization in data.Organizations)
                _organizations[organization.UniqueName] = new Organization(organization, $"{BaseUrl}/{organization.UniqueName}");
            _signIn = new SignInService(BaseUrl, _organizations.Values);
        }

        #endregion

        #region Properties

        public int Port { get; }

        /// <summary>
        /// http://127.0.0.1:{port}
        /// </summary>
        public string BaseUrl { get; }

        public IEnumerable<Organization> Organizations => _organizations.Values;

        /// <summary>
        /// The data file's first organisation.
        /// </summary>
        public Organization Organization => _organizations.Values.First();

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts serving the organisations of the data file (by default the one shipped beside the stand-in) on
        /// the port, or on a free port when it is 0.
        /// </summary>
        public static CrmServerHost Start(int port = 0, string dataFile = null)
        {
            OrganizationDataFile data = OrganizationDataFile.Load(dataFile);
            for (int attempt = 0; ; attempt++)
            {
                int chosen = port != 0 ? port : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add($"http://127.0.0.1:{chosen}/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException) when (port == 0 && attempt < 5)
                {
                    listener.Close();
                    continue;
                }
                var host = new CrmServerHost(listener, chosen, data);
                Task.Run(host.ListenAsync);
                return host;
            }
        }

        public Organization FindOrganization(string uniqueName)
        {
            return _organizations.TryGetValue(uniqueName, out Organization organization) ? organization : null;
        }

        public void Stop()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        #endregion

        #region Private Methods

        private static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        private async Task ListenAsync()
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
                catch (ObjectDisposedException)
                {
                    return;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                Route(context);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"CrmServer: {context.Request.HttpMethod} {context.Request.Url}: {e}");
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>
        /// /{tenant}/oauth2/token, /{org}/api/data/..., /{org}/XRMServices/2011/Organization.svc/web
        /// </summary>
        private void Route(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string[] segments = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, 2);
            string rest = segments.Length > 1 ? segments[1].TrimEnd('/') : string.Empty;

            if (rest.Equals("oauth2/token", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                _signIn.Token(context, segments[0]);
                return;
            }

            Organization organization = FindOrganization(segments[0]);
            if (organization == null)
            {
                context.Response.StatusCode = 404;
                return;
            }

            Guid? userId = _signIn.User(request, organization);
            if (userId == null)
            {
                _signIn.Challenge(context.Response, organization);
            }
            else if (rest.Equals(SoapEndpoint.Path, StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                SoapEndpoint.Handle(request.Headers["SOAPAction"], request.InputStream, new OrganizationService(organization, userId.Value), out int status, out byte[] body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        #endregion
    }
}
