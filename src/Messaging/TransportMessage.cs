/*
 * Pairs a package header with a message buffer and the length of that buffer that is in use; the
 * caller's array itself is stored, not copied, so later writes to it show through Message.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging
{
    public class TransportMessage : ITransportMessage
    {
        public PackageDeclaration Header { get; }
        public byte[] Message { get; set; }
        public int BodyPosition { get; }
        public int MessageLength { get; }

        public TransportMessage(PackageDeclaration header, ref byte[] message, int length)
        {
            Message = message;
            Header = header;
            MessageLength = length;
        }
    }
}
