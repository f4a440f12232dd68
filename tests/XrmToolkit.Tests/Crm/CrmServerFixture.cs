using System;
using System.Threading.Tasks;
using CrmServer;
using Microsoft.Xrm.Sdk;
using SS.Crm.Common.Helpers;
using Xunit;

namespace XrmToolkit.Tests.Crm
{
    /// <summary>
    /// The CRM stand-in, started once for the tests of the "CRM" collection on a free port of 127.0.0.1.
    /// </summary>
    public sealed class CrmServerFixture : IDisposable
    {
        public CrmServerFixture()
        {
            MonoWcfFix.Apply();
            Host = CrmServerHost.Start();
        }

        public CrmServerHost Host { get; }

        public Organization Organization => Host.Organization;

        public UserData Admin => Organization.Data.Users[0];

        /// <summary>
        /// The service the program creates when the administrator signs in.
        /// </summary>
        public Task<IOrganizationService> ConnectAsync()
        {
            return CrmServiceHelper.GetOrganizationServiceAsync(Organization.Url, Admin.UserName, Admin.Password, null, null, null, null);
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }

    [CollectionDefinition("CRM")]
    public class CrmCollection : ICollectionFixture<CrmServerFixture>
    {
    }
}
