using System;
using System.Diagnostics;
using System.Collections.Generic;

using IXVEVO.Cylaria.Errors;

using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

using NetMQ;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// A handshaker used to preform the client connection handshake
    /// </summary>
    public class ClientConnectionHandshaker :
        IClientHandshaker,
        IDisposable
    {
        /// <summary>
        /// States advance in this order, and each one needs an entry in both m_stateToHandler and
        /// m_stateToTimeout.
        /// </summary>
        protected enum HandshakeState : uint
        {
            WaitForAccept,
            WaitForFinalize,
            WaitForLicense,
            WaitForDataReady,
            HandshakeComplete
        }

        /// <summary>
        /// HandleSignal and getTimeOut index these dictionaries directly, so a state without an
        /// entry throws KeyNotFoundException.
        /// </summary>
        private Dictionary<HandshakeState, Func<SessionControlSignal, SessionControlSignal>> m_stateToHandler 
            = new Dictionary<HandshakeState, Func<SessionControlSignal, SessionControlSignal>>();

        private Dictionary<HandshakeState, ushort> m_stateToTimeout 
            = new Dictionary<HandshakeState, ushort>();

        #region Members
        ConnectionContext m_connContext;

        protected HandshakeState m_currentState;
        /// <summary>
        /// This is the message the next Update sends. When it is null, that Update sends nothing
        /// and passes null to the current state's handler.
        /// </summary>
        SessionControlSignal m_nextMessage;
        Channel m_sessionChannel;
        Channel m_builtChannel;
        DataChannelProtocol m_protocol;

        bool m_hasBeenDisposed;
        /// <summary>
        /// Once this is set, Update sends and receives on the built channel instead of the session
        /// channel.
        /// </summary>
        bool m_hasDataChannelFinalized;
        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor for an handshaker for the 'Client Connection'
        /// </summary>
        /// <param name="connectionContext">Connection context info used for creating session messages</param>
        /// <param name="session">A channel the handshaker will use to preform the session request</param>
        public ClientConnectionHandshaker(ConnectionContext connectionContext, Channel session)
        {
            m_connContext = connectionContext;
            m_sessionChannel = session;

            // Create the initial message
            m_nextMessage = new SessionControlSignal(m_connContext,
                    SessionControlSignal.SessionControlSignalType.Connect,
                    GliaConstants.CYLARIAAPP_SUPPORT_HANDSHAKE_VERSIONS,
                    GliaConstants.ABI_VERSION_1_1_0);

            m_stateToHandler.Add(HandshakeState.WaitForAccept, WaitForAccept_Handler);
            m_stateToHandler.Add(HandshakeState.WaitForFinalize, WaitForFinalize_Handler);
            m_stateToHandler.Add(HandshakeState.WaitForLicense, WaitForLicense_Handler);
            m_stateToHandler.Add(HandshakeState.WaitForDataReady, WaitForDataReady_Handler);
            m_stateToHandler.Add(HandshakeState.HandshakeComplete, HandshakeComplete_Handler);


            // Timeouts are in milliseconds and must fit in a ushort (at most 65535). The licence
            // state is given 40000 ms.
            m_stateToTimeout.Add(HandshakeState.WaitForAccept, GliaConstants.DEFAULT_TCP_TIMEOUT);
            m_stateToTimeout.Add(HandshakeState.WaitForFinalize, GliaConstants.DEFAULT_TCP_TIMEOUT);
            m_stateToTimeout.Add(HandshakeState.WaitForLicense, 40000);
            m_stateToTimeout.Add(HandshakeState.WaitForDataReady, GliaConstants.DEFAULT_TCP_TIMEOUT);
            m_stateToTimeout.Add(HandshakeState.HandshakeComplete, GliaConstants.DEFAULT_TCP_TIMEOUT);
        }

        /// <summary>
        /// Run a cycle of the handshaker
        /// </summary>
        public void Update()
        {
            // Taking the message clears it, so each queued message is sent at most once.
            SessionControlSignal toSend = GetNextMessage();

            if (toSend != null)
            {
                TransportMessage receivedMessage = null;

                if (!m_hasDataChannelFinalized)
                {
                    m_sessionChannel.Send(toSend);
                    // The timeout is read for the current state, before the handler moves to the
                    // next one.
                    receivedMessage = m_sessionChannel.Receive(getTimeOut());
                }
                else
                {
                    m_builtChannel.Send(toSend);
                    receivedMessage = m_builtChannel.Receive(getTimeOut());
                }

                SessionControlSignal signal = null;
                // A missing reply, or a reply that is not a session control signal, reaches the
                // handler as null. Every state that waits for a reply treats null as a failure.
                // The reply is built by the channel it came on.
                if (receivedMessage != null && receivedMessage.Header.MessageType == (uint)GliaMessageTypes.SESSION_CONTROL_SIGNAL)
                {
                    signal = (m_hasDataChannelFinalized ? m_builtChannel : m_sessionChannel).Build<SessionControlSignal>(receivedMessage);
                }

                HandleSignal(signal);

            }
            else
                HandleSignal(null);
        }

        /// <summary>
        /// Get the built channel from the handshake . Channel will only be availible if one was built
        /// </summary>
        /// <returns>Channel that was built</returns>
        public Channel GetBuiltChannel()
        {
            if (!IsChannelBuilt())
            {
                throw new ClientHandshakeError("Handshaker has not finished building channel");
            }

            // Clearing the field hands ownership to the caller. Dispose then leaves the returned
            // channel open, and a second call throws because IsChannelBuilt becomes false.
            Channel builtChannel = m_builtChannel;
            m_builtChannel = null;
            return builtChannel;
        }
        #endregion

        #region Message Handlers
        private SessionControlSignal WaitForAccept_Handler(SessionControlSignal signal)
        {
            if (signal == null)
            {
                throw new ClientHandshakeError("No response from IXVEVO Cylaria Runtime. Make sure IXVEVO Cylaria is installed and running.");
            }

            if (signal.Signal != SessionControlSignal.SessionControlSignalType.Accept)
            {
                throw new ClientHandshakeError("Connection not accepted after sending connect");
            }

            // An endpoint that reports no ABI version is treated as 1.0.0.
            string endpointProtocolVersion = GliaConstants.LEGACY_ABI_VERSION_1_0_0;
            if (!String.IsNullOrEmpty(signal.EndpointAbiVersion))
            {
                endpointProtocolVersion = signal.EndpointAbiVersion;
            }
            // Build the channel
            // storing the protocol is a hack. internally NetMQ disposes the sockets when the poller gets disposed
            // skipping this'll cause a thread to lock up when calling DataChannelProtocol dispose
            m_protocol = new DataChannelProtocol(new ConnectionIdentifier(signal.ConnectionId), signal.EndpointInUri, signal.EndpointOutUri);
            Channel.ChannelBuilder builder = new Channel.ChannelBuilder(m_protocol);

            m_builtChannel = builder.Build(endpointProtocolVersion);
            // From here the protocol is reached only through the built channel. The field stays
            // set, and Dispose disposes it, only if Build threw.
            m_protocol = null;

            // Set the UUID of the connection to the one passed down from the service
            m_connContext.UUID = signal.EndpointUuid;


            SessionControlSignal toReturn = new SessionControlSignal(m_connContext,
                    SessionControlSignal.SessionControlSignalType.ClientReady,
                    new List<uint>(), GliaConstants.ABI_INVALID_VERSION);

            m_currentState = HandshakeState.WaitForFinalize;

            return toReturn;
        }

        private SessionControlSignal WaitForFinalize_Handler(SessionControlSignal signal)
        {
            if (signal == null)
            {
                throw new ClientHandshakeError("IXVEVO Cylaria Runtime did not respond to CLIENT_READY");
            }

            if (signal.Signal != SessionControlSignal.SessionControlSignalType.Finalize)
            {
                throw new ClientHandshakeError("CLIENT_READY sent to service was rejected ");
            }

            m_currentState = HandshakeState.WaitForLicense;
            m_hasDataChannelFinalized = true;

            SessionControlSignal toReturn = new SessionControlSignal(m_connContext,
              SessionControlSignal.SessionControlSignalType.LicenseRequest,
              new List<uint>(), "0.0.0");

            return toReturn;
        }

        private SessionControlSignal WaitForLicense_Handler(SessionControlSignal signal)
        {
            if (signal == null)
            {
                throw new ClientHandshakeError("IXVEVO Cylaria Runtime did not respond to license request");
            }

            if (signal.Signal != SessionControlSignal.SessionControlSignalType.LicenseAccept)
            {
                throw new ClientHandshakeError("Connection not accepted after sending license request");
            }

            m_currentState = HandshakeState.WaitForDataReady;
            // Returning null means the next Update sends nothing and calls WaitForDataReady with
            // null.
            return null;
        }

        private SessionControlSignal WaitForDataReady_Handler(SessionControlSignal signal)
        {
            if (signal != null)
            {
                throw new ClientHandshakeError("Recieved signal after handshake was complete and waiting for DATA_READY");
            }

            // One timeout budget covers the whole wait and is not reset by ignored messages. For
            // example, with 5000 ms and 1200 ms already elapsed, the next receive waits 3800 ms.
            Stopwatch signalWaitTimer = new Stopwatch();

            signalWaitTimer.Start();

            bool shouldLoop = true;
            while (shouldLoop)
            {
                // Checking first keeps the remaining time from going negative before the ushort
                // cast.
                if (getTimeOut() < signalWaitTimer.ElapsedMilliseconds)
                {
                    signalWaitTimer.Stop();
                    throw new ClientHandshakeError("Timed out while waiting for a Module Signal Ready");
                }

                TransportMessage message = m_builtChannel.Receive((ushort)(getTimeOut() - signalWaitTimer.ElapsedMilliseconds));

                if (message == null)
                {
                    signalWaitTimer.Stop();
                    throw new ClientHandshakeError("Timed out while waiting for a Module Signal Ready");
                }
                else if (message.Header.MessageType == (uint)GliaMessageTypes.MODULE_SIGNAL)
                {
                    var moduleSignal = m_builtChannel.Build<ModuleControlSignal>(message);
                    if (moduleSignal.Signal == ModuleControlSignal.ModuleControlSignalType.Ready)
                    {
                        // we're done!
                        signalWaitTimer.Stop();
                        shouldLoop = false;
                        break;
                    }
                }
                else if (message.Header.MessageType == (uint)GliaMessageTypes.SESSION_CONTROL_SIGNAL)
                {
                    var sessionControlSignal = m_builtChannel.Build<SessionControlSignal>(message);
                    if (sessionControlSignal.Signal == SessionControlSignal.SessionControlSignalType.Reject)
                    {
                        throw new ClientHandshakeError($"Connection was rejected: {sessionControlSignal.ReasonForRejection}");
                    }
                }
            }

            m_currentState = HandshakeState.HandshakeComplete;

            return null;
        }

        private SessionControlSignal HandshakeComplete_Handler(SessionControlSignal signal)
        {
            throw new ClientHandshakeError("Handshaker recieved message after handshake was complete");
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Gets the next message that needs to be send by the handshaker (if there is one)
        /// </summary>
        /// <returns>The next message the handshaker wants to send or null if no message needs to be sent</returns>
        private SessionControlSignal GetNextMessage()
        {
            SessionControlSignal nextMessage = m_nextMessage;
            m_nextMessage = null;
            return nextMessage;
        }

        private void HandleSignal(SessionControlSignal signal)
        {
            // Reject is checked before dispatch, so the service's reason is reported in every
            // state.
            if (signal != null && signal.Signal == SessionControlSignal.SessionControlSignalType.Reject)
            {
                if (String.IsNullOrEmpty(signal.ReasonForRejection))
                {
                    throw new ClientHandshakeError("Connection was rejected by the service");
                }
                else
                {
                    throw new ClientHandshakeError($"Connection rejected: {signal.ReasonForRejection}");
                }
            }

            // The handler returns the next message to send, and it may also advance
            // m_currentState.
            m_nextMessage = m_stateToHandler[m_currentState].Invoke(signal);
        }

        /// <summary>
        /// Check if the channel has been built
        /// </summary>
        /// <returns>True if the channel has been built otherwise false</returns>
        public bool IsChannelBuilt()
        {
            // After GetBuiltChannel this returns false, even though the handshake is complete.
            return m_builtChannel != null && IsHandshakeComplete();
        }

        /// <summary>
        /// Checks to see if the handshake is complete
        /// </summary>
        /// <returns>True if the connection has been handshaked otherwise false</returns>
        public bool IsHandshakeComplete()
        {
            return m_currentState == HandshakeState.HandshakeComplete;
        }

        /// <summary>
        /// Gets the timeout time for the current state
        /// </summary>
        /// <returns>A uint representing the timeout</returns>
        public ushort getTimeOut()
        {
            return m_stateToTimeout[m_currentState];
        }
        #endregion

        #region Dispose Methods
        /// <summary>
        /// Actual cleanup of members
        /// </summary>
        /// <param name="disposing">True if called from Dispose otherwise false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    m_protocol?.Dispose();
                    m_builtChannel?.Dispose();
                }
                m_hasBeenDisposed = true;

            }
        }

        /// <summary>
        /// Normal clean up pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
