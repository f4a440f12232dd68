// Stand-in for a Dynamics CRM organisation and its sign-in service: the SOAP 1.1 endpoint
// {orgUrl}/XRMServices/2011/Organization.svc/web as the SDK's OrganizationWebProxyClient calls it.
// The SOAPAction names the IOrganizationService operation; each message part is read and written with the
// DataContractSerializer and the SDK's KnownTypesResolver, as the client writes and reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Xml;
using Microsoft.Xrm.Sdk;

namespace CrmServer
{
    public static class SoapEndpoint
    {
        #region Member Variables

        public const string Path = "XRMServices/2011/Organization.svc/web";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private static readonly Dictionary<string, OperationDescription> _operations = ContractDescription
            .GetContract(typeof(IOrganizationService)).Operations
            .ToDictionary(operation => operation.Messages[0].Action);

        private static readonly Dictionary<MessagePartDescription, DataContractSerializer> _serializers = new Dictionary<MessagePartDescription, DataContractSerializer>();

        private static readonly DataContractSerializer _faultSerializer = new DataContractSerializer(typeof(OrganizationServiceFault),
            null, int.MaxValue, false, false, null, new KnownTypesResolver());

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the SOAP request, runs the operation as the service's user and writes the SOAP response:
        /// the operation's result, or a fault carrying an OrganizationServiceFault (HTTP 500).
        /// </summary>
        public static void Handle(string soapAction, Stream request, OrganizationService service, out int status, out byte[] response)
        {
            if (soapAction == null || !_operations.TryGetValue(soapAction.Trim('"'), out OperationDescription operation))
            {
                status = 500;
                response = Fault("s:Client", $"The action '{soapAction}' is not an IOrganizationService operation.", null);
                return;
            }

            try
            {
                object[] arguments = ReadArguments(operation, request);
                MethodInfo method = typeof(IOrganizationService).GetMethod(operation.Name);
                object result = method.Invoke(service, arguments);
                status = 200;
                response = Envelope(writer => WriteResult(writer, operation, result));
            }
            catch (TargetInvocationException e) when (e.InnerException is FaultException<OrganizationServiceFault> fault)
            {
                status = 500;
                response = Fault("s:Client", fault.Detail.Message, fault.Detail);
            }
            catch (Exception e)
            {
                Exception error = (e as TargetInvocationException)?.InnerException ?? e;
                status = 500;
                response = Fault("s:Server", error.Message, new OrganizationServiceFault { ErrorCode = -2147220970, Message = error.Message, TraceText = error.ToString(), Timestamp = DateTime.UtcNow });
            }
        }

        #endregion

        #region Private Methods

        private static object[] ReadArguments(OperationDescription operation, Stream request)
        {
            MessageBodyDescription body = operation.Messages[0].Body;
            var arguments = new object[body.Parts.Count];
            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(request, XmlDictionaryReaderQuotas.Max))
            {
                reader.ReadToFollowing("Body", SoapNamespace);
                reader.ReadStartElement("Body", SoapNamespace);
                reader.MoveToContent();
                bool empty = reader.IsEmptyElement;
                reader.ReadStartElement(body.WrapperName, body.WrapperNamespace);
                for (int i = 0; i < body.Parts.Count && !empty; i++)
                {
                    MessagePartDescription part = body.Parts[i];
                    reader.MoveToContent();
                    if (reader.IsStartElement(part.Name, part.Namespace))
                        arguments[i] = Serializer(part).ReadObject(reader);
                }
            }
            return arguments;
        }

        private static void WriteResult(XmlWriter writer, OperationDescription operation, object result)
        {
            MessageBodyDescription body = operation.Messages[1].Body;
            writer.WriteStartElement(body.WrapperName, body.WrapperNamespace);
            if (body.ReturnValue != null && body.ReturnValue.Type != typeof(void))
                Serializer(body.ReturnValue).WriteObject(writer, result);
            writer.WriteEndElement();
        }

        private static byte[] Fault(string code, string message, OrganizationServiceFault detail)
        {
            return Envelope(writer =>
            {
                writer.WriteStartElement("s", "Fault", SoapNamespace);
                writer.WriteElementString("faultcode", code);
                writer.WriteStartElement("faultstring");
                writer.WriteAttributeString("xml", "lang", null, "en-US");
                writer.WriteString(message);
                writer.WriteEndElement();
                if (detail != null)
                {
                    writer.WriteStartElement("detail");
                    _faultSerializer.WriteObject(writer, detail);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        private static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            var stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", SoapNamespace);
                writer.WriteStartElement("s", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return stream.ToArray();
        }

        private static DataContractSerializer Serializer(MessagePartDescription part)
        {
            lock (_serializers)
            {
                if (!_serializers.TryGetValue(part, out DataContractSerializer serializer))
                {
                    serializer = new DataContractSerializer(part.Type, part.Name, part.Namespace, null, int.MaxValue, false, false, null, new KnownTypesResolver());
                    _serializers[part] = serializer;
                }
                return serializer;
            }
        }

        #endregion
    }
}
