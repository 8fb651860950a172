/*
 * Sends a byte array with an explicit byte count, and can be closed.
 */
namespace IXVEVO.Cylaria.Messaging
{
    public interface IOutboundTransport
    {
        void Send(byte[] message, int size);
        void Close();
    }
}
