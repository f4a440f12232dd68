// Stand-in for a Dynamics CRM organisation and its sign-in service: the part that belongs to the host, not the
// product. Mono's WCF client does not use the DataContractResolver that the SDK's OrganizationWebProxyClient
// relies on (KnownTypesResolver), so requests and responses of Microsoft.Crm.Sdk.Messages (WhoAmIRequest, ...)
// fail to serialise. Apply() mends that for the whole process; the tests and the Visual Studio stand-in call it
// before they use the product. It also turns off "Expect: 100-continue", which makes every call much slower.
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using HarmonyLib;
using Microsoft.Xrm.Sdk;

namespace CrmServer
{
    public static class MonoWcfFix
    {
        private static readonly object _lock = new object();
        private static bool _applied;

        public static void Apply()
        {
            lock (_lock)
            {
                ServicePointManager.Expect100Continue = false;
                if (_applied)
                    return;
                _applied = true;

                // Mono's formatter makes one serializer per message part in its private GetSerializer; on .NET
                // Framework the type does not exist and nothing needs mending.
                var formatter = typeof(ServiceHost).Assembly.GetType("System.ServiceModel.Dispatcher.DataContractMessagesFormatter");
                var getSerializer = formatter == null ? null : AccessTools.Method(formatter, "GetSerializer");
                if (getSerializer != null)
                    new Harmony("CrmServer.MonoWcfFix").Patch(getSerializer, prefix: new HarmonyMethod(typeof(MonoWcfFix), nameof(BeforeGetSerializer)));
            }
        }

        /// <summary>
        /// Puts a serializer with the SDK's KnownTypesResolver in the formatter's cache for each part whose
        /// type is the SDK's, before Mono makes one without it.
        /// </summary>
        private static void BeforeGetSerializer(MessagePartDescription partDesc, Dictionary<MessagePartDescription, XmlObjectSerializer> ___serializers)
        {
            if (partDesc.Type.Assembly == typeof(Entity).Assembly && !___serializers.ContainsKey(partDesc))
            {
                ___serializers[partDesc] = new DataContractSerializer(partDesc.Type, partDesc.Name, partDesc.Namespace, null,
                    int.MaxValue, false, false, null, new KnownTypesResolver());
            }
        }
    }
}
