using System;
using System.Net.Http;
using System.Text;
using BitFactory.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelveLio.Common.XrmToolkit.Licensing.Legacy
{
    /// <summary>
    /// Result of asking the licence server to activate a licence key on this computer.
    /// </summary>
    public class ActivateLicenseResponse
    {
        public bool WasActivated { get; set; }

        public string ErrorReason { get; set; }

        public License License { get; set; }
    }

    /// <summary>
    /// Result of asking the licence server to deactivate the licence on this computer.
    /// </summary>
    public class DeactivateLicenseResponse
    {
        public bool WasDeactivated { get; set; }

        public string ErrorReason { get; set; }
    }

    /// <summary>
    /// Calls the licence server, at the address of the user settings, to activate, check and deactivate licences.
    /// </summary>
    public static class LicenseHelper
    {
        #region Member Variables

        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        #endregion

        #region Properties

        /// <summary>
        /// Address of the licence server (UserSettings.LicenseServerUrl).
        /// </summary>
        public static string LicenseServerUrl { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Activates the key on this computer and writes the licence the server gives to the licence file.
        /// </summary>
        public static ActivateLicenseResponse ActivateLicense(string licenseKey, string licenseFileName)
        {
            var response = new ActivateLicenseResponse();
            JObject answer = Post("activate", new JObject { ["LicenseKey"] = licenseKey, ["MachineName"] = Environment.MachineName }, out string error);
            if (answer == null)
            {
                response.ErrorReason = error;
                return response;
            }
            response.License = answer.ToObject<License>();
            response.License.FileName = licenseFileName;
            response.License.Save();
            response.WasActivated = true;
            return response;
        }

        /// <summary>
        /// True when the licence server confirms the licence is active on this computer.
        /// </summary>
        public static bool ValidateLicense(License license)
        {
            return Post("validate", JObject.FromObject(license), out _) != null;
        }

        /// <summary>
        /// Frees the licence on this computer and deletes the licence file.
        /// </summary>
        public static DeactivateLicenseResponse DeactivateLicense(License license)
        {
            var response = new DeactivateLicenseResponse();
            if (Post("deactivate", JObject.FromObject(license), out string error) == null)
            {
                response.ErrorReason = error;
                return response;
            }
            System.IO.File.Delete(license.FileName);
            response.WasDeactivated = true;
            return response;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Posts the request to the licence server; the answer, or null with the reason the server or the network gave.
        /// </summary>
        private static JObject Post(string action, JObject request, out string error)
        {
            error = null;
            try
            {
                var content = new StringContent(request.ToString(Formatting.None), Encoding.UTF8, "application/json");
                HttpResponseMessage httpResponse = _http.PostAsync(LicenseServerUrl.TrimEnd('/') + "/" + action, content).GetAwaiter().GetResult();
                string body = httpResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (httpResponse.IsSuccessStatusCode)
                {
                    return JObject.Parse(body);
                }
                error = (string)JObject.Parse(body)["ErrorReason"] ?? httpResponse.ReasonPhrase;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, $"The licence server could not be reached for '{action}'.");
                error = "The licence server could not be reached: " + ex.Message;
            }
            AssemblyLogger.LogError($"The licence server refused '{action}': {error}");
            return null;
        }

        #endregion
    }
}
