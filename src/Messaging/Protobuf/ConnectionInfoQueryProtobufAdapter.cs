/*
 * Adapts ConnectionInfoQuery for protobuf serialization, pairing the two types with a message-type
 * code. Both conversions are written inline here and not in an extensions class.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal class ConnectionInfoQueryProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(ConnectionInfoQuery);

        public Type ProtobufType => typeof(proto_ConnectionInfoQuery);

        public uint MessageType => MessageTypes.ABI_MESSAGE_CONNECTION_INFO_QUERY;

        /// <summary>
        /// Returns null when obj is not a ConnectionInfoQuery. Otherwise it copies the requested
        /// connection value onto the protobuf field.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            proto_ConnectionInfoQuery protobuf = null;
            if (obj is ConnectionInfoQuery domain)
            {
                protobuf = new proto_ConnectionInfoQuery();
                protobuf.RequestedConnectionInfo = domain.RequestedConnectionInfo;
            }

            return protobuf;
        }

        public object TransformType(IMessage obj)
        {
            ConnectionInfoQuery domain = null;
            if (obj is proto_ConnectionInfoQuery protobuf)
            {
                // The raw protobuf field is wrapped in a new ConnectionIdentifier before it
                // reaches the query constructor. A non-matching message yields null, as in the
                // other direction.
                domain = new ConnectionInfoQuery(new ConnectionIdentifier(protobuf.RequestedConnectionInfo));
            }

            return domain;
        }
    }
}
