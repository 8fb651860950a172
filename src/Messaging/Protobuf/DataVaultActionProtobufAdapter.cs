/*
 * Registers DataVaultAction with the serializer adapter scheme under its message-type code. Both
 * conversions delegate to DataVaultActionExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal class DataVaultActionProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(DataVaultAction);

        public Type ProtobufType => typeof(proto_DataVaultAction);

        public uint MessageType => MessageTypes.ABI_MESSAGE_DATA_VAULT_ACTION;

        /// <summary>
        /// A non-matching argument yields null through the as-cast and null-conditional call,
        /// without an exception.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as DataVaultAction)?.TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_DataVaultAction)?.TransformType();
        }
    }
}
