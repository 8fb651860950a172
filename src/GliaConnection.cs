/*
 * Opens a TCP session request channel to localhost on the context's service port and runs a
 * ClientConnectionHandshaker over it until the handshake completes. The handshaker's built data
 * channel is kept, and the session protocol, the session channel and the handshaker are all
 * disposed when Connect returns. Send, Receive and Build forward to that data channel and throw
 * ProtocolError if it was never set. Disposing sends a Stop module signal through Close, then
 * disposes the channel.
 */
using System;
using System.Threading;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

using NetMQ;

namespace IXVEVO.Cylaria
{
    public class GliaConnection :
        IGliaConnection,
        IDisposable
    {
        private bool m_hasBeenDisposed;


        #region Public Properties
        /// <summary>
        /// Underlying data channel for the connection
        /// </summary>
        protected Channel m_dataChannel;
        /// <summary>
        /// Access through this property throws when no channel exists, so Close reads the field
        /// directly to return quietly instead.
        /// </summary>
        protected Channel DataChannel
        {
            get
            {
                if (m_dataChannel == null)
                {
                    throw new ProtocolError("Attempted to access data channel before connecting");
                }

                return m_dataChannel;
            }
            set
            {
                m_dataChannel = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for the glia connection class
        /// </summary>
        public GliaConnection(ConnectionContext connectionContext)
        {
            // This is called before Connect so that the handshake's sockets are created afterward.
            AsyncIO.ForceDotNet.Force();
            Connect(connectionContext);
        }

        /// <summary>
        /// Unlike Glia, this overload takes the port from the caller instead of reading it from the
        /// registry.
        /// </summary>
        public GliaConnection(string connectionName, int runtimePort, SessionLicense sessionLicense) :
            this (new ConnectionContext
            {
                ConnectionName = connectionName,
                ServicePort = runtimePort,
                ClientID = sessionLicense.ClientId,
                AccessKey = sessionLicense.AccessKey,
                IsEditorContext = sessionLicense.IsRunningInEditor,
                License = sessionLicense.RequestedLicense
            })
        {
        }
        #endregion

        #region IGliaConnection Methods
        protected void Connect(ConnectionContext connectionContext)
        {
            // Connect and build the session channel
            using (SessionRequestProtocol protocol = new SessionRequestProtocol(new UriBuilder("tcp", "localhost", connectionContext.ServicePort).ToString()))
            {
                // The session channel uses the invalid ABI version. The data channel built during
                // the handshake uses the version reported in the Accept reply, or the legacy 1.0.0
                // when that field is empty.
                using (Channel session = new Channel(protocol, GliaConstants.ABI_INVALID_VERSION))
                {
                    // Handshake to try and start a connection
                    using (ClientConnectionHandshaker handshaker = new ClientConnectionHandshaker(connectionContext, session))
                    {
                        // GetBuiltChannel clears the handshaker's reference, so the handshaker's
                        // Dispose at the end of this block leaves the channel kept here untouched.
                        BuildClientChannel(handshaker);
                    }
                }
            }
        }

        /// <summary>
        /// Completes a handshake sequence after a service response has been received
        /// </summary>
        /// <param name="handshaker">Handshaker used to preform handshake</param>
        private void BuildClientChannel(ClientConnectionHandshaker handshaker)
        {
            // A successful run takes four Update calls: Connect gets Accept, ClientReady gets
            // Finalize, LicenseRequest gets LicenseAccept, and the last call sends nothing and
            // waits for a Ready module signal. Any rejection or timeout throws out of this loop.
            while (!handshaker.IsHandshakeComplete())
            {
                handshaker.Update();
            }

            // GetBuiltChannel throws ClientHandshakeError if the handshake finished without a
            // channel.
            m_dataChannel = handshaker.GetBuiltChannel();
        }

        /// <summary>
        /// Sends the data passed in over the connection
        /// </summary>
        /// <typeparam name="T">Type of message under IDomainType</typeparam>
        /// <param name="message">Message to send contained in a typed classed object</param>
        /// <returns>True if the message was sent successfully otherwise false</returns>
        public bool Send<T>(T message) where T : IDomainType
        {
            return DataChannel.Send(message);
        }

        public ITransportMessage Receive(UInt16 timeout)
        {
            return DataChannel.Receive(timeout);
        }

        public ITransportMessage Receive()
        {
            return DataChannel.Receive();
        }

        public ITransportMessage Receive(UInt16 timeout, CancellationToken cancellationToken)
        {
            return DataChannel.Receive(timeout, cancellationToken);
        }

        public ITransportMessage Receive(CancellationToken cancellationToken)
        {
            return DataChannel.Receive(cancellationToken);
        }

        public T Build<T>(ITransportMessage message) where T : IDomainType
        {
            // An ITransportMessage that is not a TransportMessage reaches Build as null.
            return DataChannel.Build<T>(message as TransportMessage);
        }

        public void Close()
        {
            if (m_dataChannel == null)
            {
                return;
            }
            // The result of this Send is not checked.
            DataChannel.Send(new ModuleControlSignal(ModuleControlSignal.ModuleControlSignalType.Stop));
        }
        #endregion

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                // Close runs before the channel is disposed so that the Stop signal goes out on an
                // open channel.
                Close();

                if (disposing)
                {
                    m_dataChannel?.Dispose();
                }
                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
