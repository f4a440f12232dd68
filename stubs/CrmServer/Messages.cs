// Stand-in for a Dynamics CRM organisation and its sign-in service: the messages that Execute serves.
// To serve another message, add a method marked [Message("Name")] to this partial class (in this file or a
// file of its own): it takes the caller's OrganizationService and the SDK's typed request, and answers with the
// SDK's typed response, its Results filled in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Organization;

namespace CrmServer
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MessageAttribute : Attribute
    {
        public MessageAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static partial class Messages
    {
        #region Dispatch

        private static readonly Dictionary<string, MethodInfo> _handlers = typeof(Messages)
            .GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(m => m.GetCustomAttribute<MessageAttribute>() != null)
            .ToDictionary(m => m.GetCustomAttribute<MessageAttribute>().Name, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Runs the handler of the request's message. A request that came as a plain OrganizationRequest is
        /// turned into the handler's typed request first.
        /// </summary>
        public static OrganizationResponse Execute(OrganizationService service, OrganizationRequest request)
        {
            if (request?.RequestName == null || !_handlers.TryGetValue(request.RequestName, out MethodInfo handler))
                throw Faults.NotServed($"The message {request?.RequestName}");

            Type requestType = handler.GetParameters()[1].ParameterType;
            if (!requestType.IsInstanceOfType(request))
            {
                var typed = (OrganizationRequest)Activator.CreateInstance(requestType);
                typed.Parameters = request.Parameters;
                typed.RequestName = request.RequestName;
                request = typed;
            }

            try
            {
                var response = (OrganizationResponse)handler.Invoke(null, new object[] { service, request });
                response.ResponseName = response.ResponseName ?? request.RequestName;
                return response;
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static T Respond<T>(T response, params (string Key, object Value)[] results) where T : OrganizationResponse
        {
            foreach (var result in results)
                response.Results[result.Key] = result.Value;
            return response;
        }

        #endregion

        #region Organisation and user

        [Message("WhoAmI")]
        private static OrganizationResponse WhoAmI(OrganizationService service, WhoAmIRequest request)
        {
            return Respond(new WhoAmIResponse(),
                ("UserId", service.UserId),
                ("BusinessUnitId", service.Organization.BusinessUnitId),
                ("OrganizationId", service.Organization.Id));
        }

        [Message("RetrieveCurrentOrganization")]
        private static OrganizationResponse RetrieveCurrentOrganization(OrganizationService service, RetrieveCurrentOrganizationRequest request)
        {
            Organization organization = service.Organization;
            var detail = new OrganizationDetail
            {
                OrganizationId = organization.Id,
                FriendlyName = organization.Data.FriendlyName,
                UniqueName = organization.UniqueName,
                UrlName = organization.UniqueName,
                OrganizationVersion = organization.Data.Version,
                TenantId = organization.Data.TenantId,
                EnvironmentId = organization.Id.ToString(),
                State = OrganizationState.Enabled,
                Endpoints = new EndpointCollection
                {
                    { EndpointType.WebApplication, organization.Url + "/" },
                    { EndpointType.OrganizationService, organization.Url + "/XRMServices/2011/Organization.svc" },
                    { EndpointType.OrganizationDataService, organization.Url + "/XRMServices/2011/OrganizationData.svc" }
                }
            };
            return Respond(new RetrieveCurrentOrganizationResponse(), ("Detail", detail));
        }

        #endregion

        #region Records

        [Message("Create")]
        private static OrganizationResponse Create(OrganizationService service, CreateRequest request)
        {
            return Respond(new CreateResponse(), ("id", service.Create(request.Target)));
        }

        [Message("Retrieve")]
        private static OrganizationResponse Retrieve(OrganizationService service, RetrieveRequest request)
        {
            return Respond(new RetrieveResponse(), ("Entity", service.Retrieve(request.Target.LogicalName, request.Target.Id, request.ColumnSet)));
        }

        [Message("Update")]
        private static OrganizationResponse Update(OrganizationService service, UpdateRequest request)
        {
            service.Update(request.Target);
            return new UpdateResponse();
        }

        [Message("Delete")]
        private static OrganizationResponse Delete(OrganizationService service, DeleteRequest request)
        {
            service.Delete(request.Target.LogicalName, request.Target.Id);
            return new DeleteResponse();
        }

        [Message("RetrieveMultiple")]
        private static OrganizationResponse RetrieveMultiple(OrganizationService service, RetrieveMultipleRequest request)
        {
            return Respond(new RetrieveMultipleResponse(), ("EntityCollection", service.RetrieveMultiple(request.Query)));
        }

        #endregion
    }
}
