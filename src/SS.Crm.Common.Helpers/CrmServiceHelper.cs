using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading.Tasks;
using BitFactory.Logging;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.WebServiceClient;
using Newtonsoft.Json.Linq;

namespace SS.Crm.Common.Helpers
{
    /// <summary>
    /// Creates the organisation service the program talks to CRM through. The user signs in with OAuth2 at the
    /// authority that the organisation names when it is called without a token, and the token goes with every
    /// call of the SDK's <see cref="OrganizationWebProxyClient"/>.
    /// </summary>
    public static class CrmServiceHelper
    {
        #region Member Variables

        private const string OrganizationServicePath = "/XRMServices/2011/Organization.svc/web";
        private const string WebApiPath = "/api/data/v9.0/";

        /// <summary>
        /// Microsoft's sample app registration for Dynamics, used when no app id is given.
        /// </summary>
        private const string DefaultAppId = "51f81489-12ee-4a9e-aaae-a2591f45987d";

        private static readonly HttpClient _http = new HttpClient();

        #endregion

        #region Public Methods

        /// <summary>
        /// Signs the user in to the organisation and returns its service. The app id is the client id of the
        /// sign-in (a default one when empty). The return URL and home realm belong to interactive and federated
        /// sign-in; the password grant used here does not need them.
        /// </summary>
        public static async Task<IOrganizationService> GetOrganizationServiceAsync(string organizationUrl, string userName, string password,
            string mfaAppId, string mfaReturnUrl, string homeRealmUrl, SecurityProtocolType? protocol)
        {
            if (protocol.HasValue)
                ServicePointManager.SecurityProtocol = protocol.Value;

            string url = organizationUrl.TrimEnd('/');
            AssemblyLogger.LogInfo("Connecting to {0} as {1}", url, userName);

            Dictionary<string, string> challenge = await GetChallengeAsync(url);
            string token = await GetTokenAsync(challenge["authorization_uri"], challenge.TryGetValue("resource_id", out string resource) ? resource : url,
                userName, password, string.IsNullOrWhiteSpace(mfaAppId) ? DefaultAppId : mfaAppId);

            AssemblyLogger.LogInfo("Signed in to {0} as {1}", url, userName);
            // With the program's early-bound classes as its strong types, the SDK sends them as the entities CRM expects.
            return new OrganizationWebProxyClient(new Uri(url + OrganizationServicePath), typeof(CrmServiceHelper).Assembly) { HeaderToken = token };
        }

        /// <summary>
        /// The same from a connection string as Dynamics writes them:
        /// AuthType=OAuth;Url=...;Username=...;Password=...;AppId=...;RedirectUri=...
        /// </summary>
        public static Task<IOrganizationService> GetOrganizationServiceAsync(string connectionString, SecurityProtocolType? protocol)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string Value(params string[] keys) => keys.Where(builder.ContainsKey).Select(key => builder[key]?.ToString()).FirstOrDefault();

            string authType = Value("AuthType", "AuthenticationType");
            if (authType != null && !authType.Equals("OAuth", StringComparison.OrdinalIgnoreCase) && !authType.Equals("Office365", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException($"Connection strings with AuthType={authType} are not supported; use AuthType=OAuth.");
            string url = Value("Url", "ServiceUri", "Service Uri", "Server")
                ?? throw new ArgumentException("The connection string names no Url.", nameof(connectionString));

            return GetOrganizationServiceAsync(url, Value("Username", "UserId", "User Id"), Value("Password"),
                Value("AppId", "ClientId"), Value("RedirectUri", "ReplyUrl"), Value("HomeRealmUri"), protocol);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The parameters of the Bearer challenge (authorization_uri, resource_id) with which the organisation
        /// answers a call without a token.
        /// </summary>
        private static async Task<Dictionary<string, string>> GetChallengeAsync(string url)
        {
            using (HttpResponseMessage response = await _http.GetAsync(url + WebApiPath))
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized && response.Headers.TryGetValues("WWW-Authenticate", out IEnumerable<string> values))
                {
                    foreach (string value in values.Where(v => v.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase)))
                    {
                        Dictionary<string, string> parameters = value.Substring("Bearer".Length).Split(',')
                            .Select(parameter => parameter.Split(new[] { '=' }, 2))
                            .Where(pair => pair.Length == 2)
                            .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim().Trim('"'), StringComparer.OrdinalIgnoreCase);
                        if (parameters.ContainsKey("authorization_uri"))
                            return parameters;
                    }
                }
                throw new InvalidOperationException($"The organization {url} did not name its sign-in authority (HTTP {(int)response.StatusCode}).");
            }
        }

        /// <summary>
        /// Gets a token for the resource with the password grant from the authority's token endpoint.
        /// </summary>
        private static async Task<string> GetTokenAsync(string authority, string resource, string userName, string password, string appId)
        {
            string tokenUrl = authority.EndsWith("/authorize", StringComparison.OrdinalIgnoreCase)
                ? authority.Substring(0, authority.Length - "/authorize".Length) + "/token"
                : authority.TrimEnd('/') + "/oauth2/token";
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["client_id"] = appId,
                ["resource"] = resource,
                ["username"] = userName,
                ["password"] = password
            });

            using (HttpResponseMessage response = await _http.PostAsync(tokenUrl, form))
            {
                string content = await response.Content.ReadAsStringAsync();
                JObject body = content.TrimStart().StartsWith("{") ? JObject.Parse(content) : new JObject();
                if (response.IsSuccessStatusCode && body["access_token"] != null)
                    return (string)body["access_token"];

                string reason = (string)body["error_description"] ?? (string)body["error"] ?? $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}";
                AssemblyLogger.LogError($"Sign-in of {userName} at {tokenUrl} was refused: {reason}");
                throw new AuthenticationException($"The sign-in to {resource} was refused: {reason}");
            }
        }

        #endregion
    }
}
