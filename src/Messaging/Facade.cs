/*
 * Wraps a transport and a message factory on each side of a channel. InboundFacade reads raw bytes
 * from an IInboundTransport and has the factory parse them into a TransportMessage. OutboundFacade
 * has the factory serialise a domain object and writes the resulting bytes to an
 * IOutboundTransport. Each facade owns its transport and closes it on dispose, so a transport
 * shared by both sides is closed once per facade.
 */
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using System;
using System.Threading;

namespace IXVEVO.Cylaria.Messaging
{
    public class InboundFacade : IDisposable
    {
        public InboundFacade(IInboundTransport transport, IMessageFactory messageFactory)
        {
            // Both arguments are required; a null one fails here with ProtocolError rather than
            // later, on the first send or receive.
            if (transport == null)
            {
                throw new ProtocolError("Null transport provided to InboundFacade");
            }
            if (messageFactory == null)
            {
                throw new ProtocolError("Null messageFactory provided to InboundFacade");
            }

            m_transport = transport;
            m_messageFactory = messageFactory;
        }

        public TransportMessage Receive()
        {
            return Receive(CancellationToken.None);
        }

        public TransportMessage Receive(CancellationToken ct)
        {
            byte[] byteMessage = m_transport.Receive(ct);

            // A null byte array from the transport, such as when no message arrived in time, is
            // passed on as null instead of being parsed.
            if (byteMessage == null)
            {
                return null;
            }

            return m_messageFactory.ParseMessage(ref byteMessage);
        }

        public TransportMessage Receive(int timeout)
        {
            return Receive(timeout, CancellationToken.None);
        }

        /// <summary>
        /// The timeout is in milliseconds and is handed to the transport unchanged, together with
        /// the token.
        /// </summary>
        public TransportMessage Receive(int timeout, CancellationToken ct)
        {
            byte[] byteMessage = m_transport.Receive(timeout, ct);

            if (byteMessage == null)
            {
                return null;
            }

            return m_messageFactory.ParseMessage(ref byteMessage);
        }

        public T Build<T>(TransportMessage message) where T : IDomainType
        {
            // Converts an already parsed TransportMessage to the requested domain type; it does
            // not touch the transport.
            return m_messageFactory.BuildMessage<T>(message);
        }

        #region IDisposable members

        /// <summary>
        /// A flag guards this, so repeated Dispose calls close the transport only once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    m_transport.Close();
                }

                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region protected/private members

        protected IInboundTransport m_transport;
        protected IMessageFactory m_messageFactory;

        private bool m_hasBeenDisposed = false;

        #endregion
    }

    public class OutboundFacade : IDisposable
    {
        public OutboundFacade(IOutboundTransport transport, IMessageFactory messageFactory)
        {
            if (transport == null)
            {
                throw new ProtocolError("Null transport provided to OutboundFacade");
            }
            if (messageFactory == null)
            {
                throw new ProtocolError("Null messageFactory provided to OutboundFacade");
            }

            m_transport = transport;
            m_messageFactory = messageFactory;
        }

        public void Send<T>(T message) where T : IDomainType
        {
            // An empty destination marks a send with no addressee; the overload below passes the
            // caller's destination to the factory instead.
            var sendMessage = m_messageFactory.CreateMessage(message, "");
            // Only the first MessageLength bytes of the created buffer are written.
            m_transport.Send(sendMessage.Message, sendMessage.MessageLength);
        }

        public void Send<T>(T message, string destination) where T : IDomainType
        {
            var sendMessage = m_messageFactory.CreateMessage(message, destination);
            m_transport.Send(sendMessage.Message, sendMessage.MessageLength);
        }

        #region IDisposable members

        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    m_transport.Close();
                }

                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region protected/private members

        protected IOutboundTransport m_transport;
        protected IMessageFactory m_messageFactory;

        protected string SenderID;
        private bool m_hasBeenDisposed = false;

        #endregion
    }
}
