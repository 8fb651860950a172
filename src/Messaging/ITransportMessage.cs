/*
 * Exposes a transport message's header, its raw bytes, the offset where the body starts, and its
 * length.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging
{
    public interface ITransportMessage
    {
        PackageDeclaration Header { get; }

        byte[] Message { get; set; }

        int BodyPosition { get; }

        int MessageLength { get; }
    }
}
