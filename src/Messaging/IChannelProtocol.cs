/*
 * Bundles the inbound transport, the outbound transport and the message factory that a channel
 * uses, and can be disposed as one unit.
 */
using System;

namespace IXVEVO.Cylaria.Messaging
{
    public interface IChannelProtocol : IDisposable
    {
        IInboundTransport InboundTransport { get; }

        IOutboundTransport OutboundTransport { get; }

        IMessageFactory MessageFactory { get; }
    }
}
