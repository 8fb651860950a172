/*
 * Converts connection status signals between domain and protobuf form, in both directions. The
 * enum overloads map Connected and Disconnected one to one and send every other value to Invalid
 * on either side. The message overloads use the enum overloads for the status and copy Id as it
 * is.
 */
using System.Linq;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class ConnectionStatusSignalExtensions
    {
        /// <summary>
        /// Example: a domain status cast from an integer with no named member matches neither case,
        /// so it is sent as Invalid.
        /// </summary>
        public static proto_ConnectionStatusSignal.Types.ConnectionStatus TransformType(this ConnectionStatusSignal.ConnectionStatus from)
        {
            switch (from)
            {
                case ConnectionStatusSignal.ConnectionStatus.Connected:
                    return proto_ConnectionStatusSignal.Types.ConnectionStatus.Connected;
                case ConnectionStatusSignal.ConnectionStatus.Disconnected:
                    return proto_ConnectionStatusSignal.Types.ConnectionStatus.Disconnected;
                default:
                    return proto_ConnectionStatusSignal.Types.ConnectionStatus.Invalid;
            }
        }

        /// <summary>
        /// Protobuf Invalid and any unnamed wire value both come back as domain Invalid.
        /// </summary>
        public static ConnectionStatusSignal.ConnectionStatus TransformType(this proto_ConnectionStatusSignal.Types.ConnectionStatus from)
        {
            switch (from)
            {
                case proto_ConnectionStatusSignal.Types.ConnectionStatus.Connected:
                    return ConnectionStatusSignal.ConnectionStatus.Connected;
                case proto_ConnectionStatusSignal.Types.ConnectionStatus.Disconnected:
                    return ConnectionStatusSignal.ConnectionStatus.Disconnected;
                default:
                    return ConnectionStatusSignal.ConnectionStatus.Invalid;
            }
        }

        /// <summary>
        /// Reads from.Status and from.Id directly, so from must not be null.
        /// </summary>
        public static proto_ConnectionStatusSignal TransformType(this ConnectionStatusSignal from)
        {
            return new proto_ConnectionStatusSignal
            {
                ConnectionStatus = from.Status.TransformType(),
                Id = from.Id
            };
        }

        /// <summary>
        /// Constructor arguments go in the order status, then Id.
        /// </summary>
        public static ConnectionStatusSignal TransformType(this proto_ConnectionStatusSignal from)
        {
            return new ConnectionStatusSignal(from.ConnectionStatus.TransformType(), from.Id);
        }
    }
}
