/*
 * Provides the two session handshake protocols: SessionRequestProtocol on a ZeroMQ request socket
 * and SessionResponseProtocol on a reply socket. In each protocol, one socket object serves as
 * both the inbound and the outbound transport, so sends and receives go through the same
 * connection. Disposing the protocol disposes that socket.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Messaging.Protobuf;
using IXVEVO.Cylaria.Messaging.Zmq;
using NetMQ.Sockets;

namespace IXVEVO.Cylaria.Messaging
{
    public class SessionRequestProtocol : IChannelProtocol
    {
        public SessionRequestProtocol(string uri)
        {
            m_connection = new ZmqSocket<RequestSocket>(uri);
            InboundTransport = m_connection;
            // This is the same object as InboundTransport, because a ZeroMQ request socket must
            // alternate sending and receiving on one connection.
            OutboundTransport = m_connection;
            // The factory gets the fixed name ClientSessionRequest, whereas DataChannelProtocol
            // passes a connection id.
            MessageFactory = new ProtobufMessageFactory("ClientSessionRequest");
        }

        public IInboundTransport InboundTransport { get; }

        public IOutboundTransport OutboundTransport { get; }

        public IMessageFactory MessageFactory { get; }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                // Disposes the one shared socket; both transport properties point at it, so
                // neither can be used afterwards.
                if (disposing)
                {
                    // Dispose of managed resources.
                    m_connection.Dispose();
                }

                // No unmanaged resources to destroy.

                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private bool m_hasBeenDisposed = false;
        private ZmqSocket<RequestSocket> m_connection;
    }

    public class SessionResponseProtocol : IChannelProtocol
    {
        public SessionResponseProtocol(string uri)
        {
            m_connection = new ZmqSocket<ResponseSocket>(uri);
            InboundTransport = m_connection;
            OutboundTransport = m_connection;
            // The server side uses the fixed name ServerSessionResponse for its factory.
            MessageFactory = new ProtobufMessageFactory("ServerSessionResponse");
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources.
                    m_connection.Dispose();
                }

                // No unmanaged resources to destroy.

                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public IInboundTransport InboundTransport { get; }

        public IOutboundTransport OutboundTransport { get; }

        public IMessageFactory MessageFactory { get; }

        public void Finish()
        {
            //no op

        }

        private bool m_hasBeenDisposed = false;
        private ZmqSocket<ResponseSocket> m_connection;
    }
}
