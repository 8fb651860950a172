/*
 * Plugs ConnectionInfo into the serializer adapter scheme by pairing the domain type and the
 * protobuf type with a message-type code. Each conversion is handed to the
 * ConnectionInfoExtensions overloads.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal class ConnectionInfoProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(ConnectionInfo);

        public Type ProtobufType => typeof(proto_ConnectionInfo);

        public uint MessageType => MessageTypes.ABI_MESSAGE_CONNECTION_INFO;

        /// <summary>
        /// An argument of any other type makes the as-cast yield null, so the null-conditional call
        /// returns null instead of throwing.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as ConnectionInfo)?.TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_ConnectionInfo)?.TransformType();
        }
    }
}
