// Stands in for CrmSvcUtil's Microsoft.Crm.Services.Utility API (Microsoft.CrmSdk.CoreTools, not served): the
// SDK messages of the organisation (message, request/response pair, their fields) as CrmSvcUtil hands them on.
using System;
using System.Collections.Generic;

namespace Microsoft.Crm.Services.Utility
{
    public sealed class SdkMessages
    {
        public SdkMessages(Dictionary<Guid, SdkMessage> messageCollection)
        {
            MessageCollection = messageCollection ?? new Dictionary<Guid, SdkMessage>();
        }

        public Dictionary<Guid, SdkMessage> MessageCollection { get; }
    }

    public sealed class SdkMessage
    {
        public SdkMessage(Guid id, string name, bool isPrivate)
        {
            Id = id;
            Name = name;
            IsPrivate = isPrivate;
            SdkMessagePairs = new Dictionary<Guid, SdkMessagePair>();
        }

        public Guid Id { get; }

        public string Name { get; }

        public bool IsPrivate { get; }

        public Dictionary<Guid, SdkMessagePair> SdkMessagePairs { get; }
    }

    public sealed class SdkMessagePair
    {
        public SdkMessagePair(SdkMessage message, Guid id, string messageNamespace)
        {
            Message = message;
            Id = id;
            MessageNamespace = messageNamespace;
        }

        public SdkMessage Message { get; }

        public Guid Id { get; }

        public string MessageNamespace { get; }

        public SdkMessageRequest Request { get; set; }

        public SdkMessageResponse Response { get; set; }
    }

    public sealed class SdkMessageRequest
    {
        public SdkMessageRequest(SdkMessagePair messagePair, Guid id, string name)
        {
            MessagePair = messagePair;
            Id = id;
            Name = name;
            RequestFields = new Dictionary<int, SdkMessageRequestField>();
        }

        public SdkMessagePair MessagePair { get; }

        public Guid Id { get; }

        public string Name { get; }

        public Dictionary<int, SdkMessageRequestField> RequestFields { get; }
    }

    public sealed class SdkMessageRequestField
    {
        public SdkMessageRequestField(SdkMessageRequest request, int index, string name, string clrFormatter, bool isOptional)
        {
            Request = request;
            Index = index;
            Name = name;
            CLRFormatter = clrFormatter;
            IsOptional = isOptional;
        }

        public SdkMessageRequest Request { get; }

        public int Index { get; }

        public string Name { get; }

        public string CLRFormatter { get; }

        public bool IsOptional { get; }
    }

    public sealed class SdkMessageResponse
    {
        public SdkMessageResponse(Guid id)
        {
            Id = id;
            ResponseFields = new Dictionary<int, SdkMessageResponseField>();
        }

        public Guid Id { get; }

        public Dictionary<int, SdkMessageResponseField> ResponseFields { get; }
    }

    public sealed class SdkMessageResponseField
    {
        public SdkMessageResponseField(int index, string name, string clrFormatter)
        {
            Index = index;
            Name = name;
            CLRFormatter = clrFormatter;
        }

        public int Index { get; }

        public string Name { get; }

        public string CLRFormatter { get; }
    }
}
