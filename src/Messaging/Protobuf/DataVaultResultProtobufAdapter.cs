/*
 * Registers DataVaultResult with the serializer adapter scheme under its message-type code. Both
 * conversions delegate to DataVaultResultExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal class DataVaultResultProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(DataVaultResult);

        public Type ProtobufType => typeof(proto_DataVaultResult);

        public uint MessageType => MessageTypes.ABI_MESSAGE_DATA_VAULT_RESULT;

        /// <summary>
        /// A non-matching argument yields null through the as-cast and null-conditional call,
        /// without an exception.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as DataVaultResult)?.TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_DataVaultResult)?.TransformType();
        }
    }
}
