using System.Net;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using SS.Crm.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// How the user connects to a CRM organization: with a user name and password (the new solution wizard calls
    /// that Online, the logon form Credentials) or with a connection string.
    /// </summary>
    public enum ConnectionType
    {
        Credentials = 0,
        Online = Credentials,
        ConnectionString = 1
    }

    /// <summary>
    /// What the user entered to connect to a CRM organization. Kept in memory only; what is remembered goes to
    /// the organization (<see cref="CrmOrganization"/>) and the user's solution settings.
    /// </summary>
    public class ConnectionInfo
    {
        #region Properties

        public string OrganizationURL { get; set; }

        public ConnectionType ConnectionType { get; set; }

        public string ConnectionString { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool RememberPassword { get; set; }

        public string HomeRealmURL { get; set; }

        public string MFAAppId { get; set; }

        public string MFAReturnURL { get; set; }

        public SecurityProtocolType? ConnectionProtocol { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Signs in to the organization again, by connection string or by user name and password, and returns a
        /// new service for it.
        /// </summary>
        public Task<IOrganizationService> CreateNewOrganizationServiceAsync()
        {
            if (ConnectionType == ConnectionType.ConnectionString)
            {
                return CrmServiceHelper.GetOrganizationServiceAsync(ConnectionString, ConnectionProtocol);
            }
            return CrmServiceHelper.GetOrganizationServiceAsync(OrganizationURL, UserName, Password, MFAAppId, MFAReturnURL, HomeRealmURL, ConnectionProtocol);
        }

        /// <summary>
        /// <see cref="CreateNewOrganizationServiceAsync"/>, waited for (off the caller's thread, so that a UI thread
        /// waiting does not block the sign-in).
        /// </summary>
        public IOrganizationService CreateNewOrganizationService()
        {
            return Task.Run(CreateNewOrganizationServiceAsync).GetAwaiter().GetResult();
        }

        #endregion
    }
}
