// Stand-in for a Dynamics CRM organisation and its sign-in service: the faults the organisation answers with,
// carrying the error codes and messages that CRM gives.
using System;
using System.ServiceModel;
using Microsoft.Xrm.Sdk;

namespace CrmServer
{
    public static class Faults
    {
        public const int DoesNotExistCode = -2147220969;
        public const int DuplicateRecord = -2147220937;
        public const int NotSupported = -2147220715;
        public const int InvalidArgument = -2147220989;

        public static FaultException<OrganizationServiceFault> Create(int errorCode, string message)
        {
            var fault = new OrganizationServiceFault { ErrorCode = errorCode, Message = message, Timestamp = DateTime.UtcNow };
            return new FaultException<OrganizationServiceFault>(fault, new FaultReason(message));
        }

        public static FaultException<OrganizationServiceFault> DoesNotExist(string logicalName, Guid id)
        {
            return Create(DoesNotExistCode, $"{logicalName} With Id = {id} Does Not Exist");
        }

        public static FaultException<OrganizationServiceFault> NotServed(string what)
        {
            return Create(NotSupported, $"{what} is not served by this organisation.");
        }
    }
}
