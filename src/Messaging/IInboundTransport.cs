/*
 * Receives raw byte arrays, with overloads that take a millisecond timeout, a cancellation token
 * or both, and can be closed.
 */
using System.Threading;

namespace IXVEVO.Cylaria.Messaging
{
    public interface IInboundTransport
    {
        byte[] Receive();

        byte[] Receive(CancellationToken ct);
        
        byte[] Receive(int timeoutMilliseconds);

        byte[] Receive(int timeoutMilliseconds, CancellationToken ct);

        void Close();
    }
}
