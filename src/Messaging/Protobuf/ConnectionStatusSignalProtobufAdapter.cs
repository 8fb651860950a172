/*
 * Registers ConnectionStatusSignal with the serializer adapter scheme, pairing it with its
 * protobuf type and message-type code. Both conversions delegate to
 * ConnectionStatusSignalExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class ConnectionStatusSignalProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(ConnectionStatusSignal);

        public Type ProtobufType => typeof(proto_ConnectionStatusSignal);

        public uint MessageType => MessageTypes.ABI_MESSAGE_CONNECTION_STATUS_SIGNAL;

        /// <summary>
        /// The result of the as-cast goes to the extension method without a null check. The
        /// argument must therefore be a ConnectionStatusSignal.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as ConnectionStatusSignal).TransformType();
        }

        /// <summary>
        /// The argument must be a proto_ConnectionStatusSignal, because the cast result is used
        /// without a null check.
        /// </summary>
        public object TransformType(IMessage obj)
        {
            return (obj as proto_ConnectionStatusSignal).TransformType();
        }
    }
}
