// Stand-in for a Dynamics CRM organisation and its sign-in service: OAuth2 sign-in as Dynamics online does it.
// An unauthenticated call to the organisation answers 401 naming the authority; the authority's token
// endpoint takes the password grant, checks the user against the organisation's users and issues a bearer token.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;

namespace CrmServer
{
    public class SignInService
    {
        #region Member Variables

        private readonly ConcurrentDictionary<string, Session> _sessions = new ConcurrentDictionary<string, Session>();
        private readonly string _baseUrl;
        private readonly IEnumerable<Organization> _organizations;

        private class Session
        {
            public Organization Organization;
            public Guid UserId;
            public DateTime Expires;
        }

        #endregion

        #region Constructors

        public SignInService(string baseUrl, IEnumerable<Organization> organizations)
        {
            _baseUrl = baseUrl;
            _organizations = organizations;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The id of the user whose bearer token the request carries, when the token was issued for this organisation.
        /// </summary>
        public Guid? User(HttpListenerRequest request, Organization organization)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;
            if (!_sessions.TryGetValue(header.Substring(7).Trim(), out Session session))
                return null;
            return session.Organization == organization && session.Expires > DateTime.UtcNow ? session.UserId : (Guid?)null;
        }

        /// <summary>
        /// 401, naming the authority that signs users in to the organisation.
        /// </summary>
        public void Challenge(HttpListenerResponse response, Organization organization)
        {
            response.StatusCode = 401;
            response.AddHeader("WWW-Authenticate", $"Bearer authorization_uri={_baseUrl}/{organization.Data.TenantId}/oauth2/authorize, resource_id={organization.Url}/");
        }

        /// <summary>
        /// POST /{tenant}/oauth2/token with grant_type=password, client_id, resource, username and password.
        /// </summary>
        public void Token(HttpListenerContext context, string tenant)
        {
            NameValueCollection form;
            using (var reader = new StreamReader(context.Request.InputStream))
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());

            string resource = form["resource"]?.TrimEnd('/');
            Organization organization = _organizations.FirstOrDefault(o => string.Equals(o.Url, resource, StringComparison.OrdinalIgnoreCase))
                ?? (resource == null ? _organizations.FirstOrDefault(o => o.Data.TenantId == tenant) : null);

            if (form["grant_type"] != "password")
            {
                Refuse(context.Response, "unsupported_grant_type", "AADSTS70003: The grant type is not supported; this service signs in with the password grant.");
                return;
            }
            if (organization == null || organization.Data.TenantId != tenant)
            {
                Refuse(context.Response, "invalid_resource", $"AADSTS500011: The resource '{form["resource"]}' was not found in the tenant '{tenant}'.");
                return;
            }
            Entity user = organization.SignIn(form["username"], form["password"]);
            if (user == null)
            {
                Refuse(context.Response, "invalid_grant", "AADSTS50126: Error validating credentials due to invalid username or password.");
                return;
            }

            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            _sessions[token] = new Session { Organization = organization, UserId = user.Id, Expires = DateTime.UtcNow.AddHours(1) };
            Json(context.Response, 200, new { token_type = "Bearer", access_token = token, expires_in = 3600, resource = organization.Url + "/" });
        }

        #endregion

        #region Private Methods

        private static void Refuse(HttpListenerResponse response, string error, string description)
        {
            Json(response, 400, new { error, error_description = description });
        }

        private static void Json(HttpListenerResponse response, int status, object body)
        {
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        #endregion
    }
}
