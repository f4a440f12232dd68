// Stand-in for a Dynamics CRM organisation and its sign-in service: the part that belongs to the host, not the
// product. Mono's WCF client does not use the DataContractResolver that the SDK's OrganizationWebProxyClient
// relies on (KnownTypesResolver), so requests and responses of Microsoft.Crm.Sdk.Messages (WhoAmIRequest, ...)
// fail to serialise, and it ignores the surrogate with which the SDK sends the program's early-bound entity classes
// as plain entities (as CRM expects them). And a synchronous call on a UI thread may wait out its timeout (two
// minutes) for a reply that has come: Mono's HttpWebRequest.BeginGetResponse awaits the reply without
// ConfigureAwait(false), so when it is begun on the caller's thread, reading the reply waits for that blocked thread.
// Apply() mends these for the whole process; the tests and the Visual Studio stand-in call it before they use the
// product. It also turns off "Expect: 100-continue", which makes every call much slower.
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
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
                var harmony = new Harmony("CrmServer.MonoWcfFix");
                var getSerializer = formatter == null ? null : AccessTools.Method(formatter, "GetSerializer");
                if (getSerializer != null)
                    harmony.Patch(getSerializer, prefix: new HarmonyMethod(typeof(MonoWcfFix), nameof(BeforeGetSerializer)));
                var channel = typeof(ServiceHost).Assembly.GetType("System.ServiceModel.Channels.HttpRequestChannel");
                var request = channel == null ? null : AccessTools.Method(channel, "Request", new[] { typeof(Message), typeof(TimeSpan) });
                if (request != null)
                    harmony.Patch(request, prefix: new HarmonyMethod(typeof(MonoWcfFix), nameof(BeforeRequest)),
                        finalizer: new HarmonyMethod(typeof(MonoWcfFix), nameof(AfterRequest)));
            }
        }

        /// <summary>
        /// Runs the synchronous request without the caller's SynchronizationContext, as .NET Framework's does.
        /// </summary>
        private static void BeforeRequest(out SynchronizationContext __state)
        {
            __state = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
        }

        private static void AfterRequest(SynchronizationContext __state)
        {
            SynchronizationContext.SetSynchronizationContext(__state);
        }

        /// <summary>
        /// Puts a serializer with the SDK's KnownTypesResolver and the early-bound surrogate in the formatter's
        /// cache for each part whose type is the SDK's, before Mono makes one without them.
        /// </summary>
        private static void BeforeGetSerializer(MessagePartDescription partDesc, Dictionary<MessagePartDescription, XmlObjectSerializer> ___serializers)
        {
            if (partDesc.Type.Assembly == typeof(Entity).Assembly && !___serializers.ContainsKey(partDesc))
            {
                ___serializers[partDesc] = new DataContractSerializer(partDesc.Type, partDesc.Name, partDesc.Namespace, null,
                    int.MaxValue, false, false, new EarlyBoundSurrogate(), new KnownTypesResolver());
            }
        }

        /// <summary>
        /// Writes an instance of a class derived from Entity (an early-bound class) as the plain Entity it is.
        /// </summary>
        private sealed class EarlyBoundSurrogate : IDataContractSurrogate
        {
            public Type GetDataContractType(Type type)
            {
                return typeof(Entity).IsAssignableFrom(type) ? typeof(Entity) : type;
            }

            public object GetObjectToSerialize(object obj, Type targetType)
            {
                if (!(obj is Entity entity) || obj.GetType() == typeof(Entity))
                    return obj;
                var plain = new Entity(entity.LogicalName, entity.Id) { EntityState = entity.EntityState, RowVersion = entity.RowVersion };
                plain.Attributes.AddRange(entity.Attributes);
                plain.FormattedValues.AddRange(entity.FormattedValues);
                plain.KeyAttributes.AddRange(entity.KeyAttributes);
                plain.RelatedEntities.AddRange(entity.RelatedEntities);
                return plain;
            }

            public object GetDeserializedObject(object obj, Type targetType) => obj;

            public object GetCustomDataToExport(MemberInfo memberInfo, Type dataContractType) => null;

            public object GetCustomDataToExport(Type clrType, Type dataContractType) => null;

            public void GetKnownCustomDataTypes(Collection<Type> customDataTypes)
            {
            }

            public Type GetReferencedTypeOnImport(string typeName, string typeNamespace, object customData) => null;

            public CodeTypeDeclaration ProcessImportedType(CodeTypeDeclaration typeDeclaration, CodeCompileUnit compileUnit) => typeDeclaration;
        }
    }
}
