/*
 * Converts connection descriptions between the domain ConnectionInfo and its generated protobuf
 * counterpart, in both directions. The enum overloads translate the connection type. The message
 * overloads call those enum overloads and copy the connection ID, client ID and access key across
 * field by field.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal static class ConnectionInfoExtensions
    {
        /// <summary>
        /// Only Client and Module have their own case. Domain Unknown, or an integer cast to the
        /// enum with no named member, falls through to the protobuf Unknown.
        /// </summary>
        public static proto_ConnectionInfo.Types.ConnectionType TransformType(this ConnectionInfo.ConnectionTypeT from)
        {
            switch (from)
            {
                case ConnectionInfo.ConnectionTypeT.Client:
                    return proto_ConnectionInfo.Types.ConnectionType.Client;
                case ConnectionInfo.ConnectionTypeT.Module:
                    return proto_ConnectionInfo.Types.ConnectionType.Module;
                default:
                    return proto_ConnectionInfo.Types.ConnectionType.Unknown;
            }
        }

        /// <summary>
        /// This mirrors the mapping above. A wire value with no named member comes back as domain
        /// Unknown rather than throwing.
        /// </summary>
        public static ConnectionInfo.ConnectionTypeT TransformType(this proto_ConnectionInfo.Types.ConnectionType from)
        {
            switch (from)
            {
                case proto_ConnectionInfo.Types.ConnectionType.Client:
                    return ConnectionInfo.ConnectionTypeT.Client;
                case proto_ConnectionInfo.Types.ConnectionType.Module:
                    return ConnectionInfo.ConnectionTypeT.Module;
                default:
                    return ConnectionInfo.ConnectionTypeT.Unknown;
            }
        }

        /// <summary>
        /// The connection type goes through the enum overload above. The three identity fields are
        /// assigned unchanged.
        /// </summary>
        public static proto_ConnectionInfo TransformType(this ConnectionInfo from)
        {
            return new proto_ConnectionInfo
            {
                ConnectionType = from.ConnectionType.TransformType(),
                ConnectionId = from.ConnectionID,
                ClientId = from.ClientID,
                AccessKey = from.AccessKey
            };
        }

        /// <summary>
        /// Builds the domain object through its four-argument constructor, with arguments in the
        /// order type, connection ID, client ID, access key.
        /// </summary>
        public static ConnectionInfo TransformType(this proto_ConnectionInfo from)
        {
            return new ConnectionInfo(from.ConnectionType.TransformType(), from.ConnectionId, from.ClientId, from.AccessKey);
        }
    }
}
