// A plain stand-in for the IXVEVO Cylaria runtime, which can't be had here. It is not the runtime: it
// answers the session handshake the way ClientConnectionHandshaker expects (Connect -> Accept,
// ClientReady -> Finalize) and refuses every licence request on the data channel, so every connection
// ends at the licence step. No key, argument or setting passes it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Stubs
{
    public sealed class RuntimeStandIn : IDisposable
    {
        public const string RefusalReason = "the IXVEVO Cylaria runtime stand-in grants no licence";

        private const ushort PollTimeout = 500;
        private const ushort DataChannelIdleTimeout = 30000;

        private readonly Channel m_session;
        private readonly Action<string> m_log;

        public RuntimeStandIn(int sessionPort, Action<string> log)
        {
            m_log = log;
            // The REP socket binds; it answers each request before it takes the next.
            m_session = new Channel(new SessionResponseProtocol($"tcp://localhost:{sessionPort}"));
            m_log($"session: listening on tcp://localhost:{sessionPort}");
        }

        /// <summary>
        /// Answers session requests until the token is cancelled.
        /// </summary>
        public void Serve(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                TransportMessage message = m_session.Receive(PollTimeout);
                if (message == null)
                {
                    continue;
                }

                SessionControlSignal answer;
                if (message.Header.MessageType == MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL)
                {
                    answer = Answer(m_session.Build<SessionControlSignal>(message));
                }
                else
                {
                    answer = Reject($"message type {message.Header.MessageType} is not a session control signal");
                }
                m_session.Send(answer);
            }
        }

        private SessionControlSignal Answer(SessionControlSignal request)
        {
            m_log($"session: {request.Signal} from \"{request.ConnectionName}\"");
            switch (request.Signal)
            {
                case SessionControlSignal.SessionControlSignalType.Connect:
                    return Accept(request);
                case SessionControlSignal.SessionControlSignalType.ClientReady:
                    m_log("session: -> Finalize");
                    return new SessionControlSignal { Signal = SessionControlSignal.SessionControlSignalType.Finalize };
                default:
                    return Reject($"{request.Signal} is not expected on the session channel");
            }
        }

        private SessionControlSignal Accept(SessionControlSignal connect)
        {
            var connectionId = new ConnectionIdentifier(connect.ConnectionName, Guid.NewGuid().ToString());
            int toClientPort = FreePort();
            int fromClientPort = FreePort();

            // Both data sockets are bound before Accept goes out: the client's monitored socket
            // takes a refused first connect as a lasting disconnect.
            var data = new Channel(new DataChannelProtocol(connectionId,
                $"@tcp://localhost:{fromClientPort}", $"@tcp://localhost:{toClientPort}"), GliaConstants.ABI_CURRENT_VERSION);
            new Thread(() => ServeDataChannel(connectionId, data)) { IsBackground = true }.Start();

            var accept = new SessionControlSignal(SessionControlSignal.SessionControlSignalType.Accept,
                Guid.NewGuid().ToString(),
                $"tcp://localhost:{toClientPort}",
                $"tcp://localhost:{fromClientPort}",
                connect.ConnectionName,
                connectionId.ToString(),
                new SessionLicense(),
                new List<uint>(GliaConstants.CYLARIAAPP_SUPPORT_HANDSHAKE_VERSIONS),
                "",
                GliaConstants.ABI_CURRENT_VERSION);
            m_log($"session: -> Accept {accept.ConnectionId} (client in {accept.EndpointInUri}, out {accept.EndpointOutUri})");
            return accept;
        }

        /// <summary>
        /// Refuses every licence request, until the client stops or goes quiet.
        /// </summary>
        private void ServeDataChannel(ConnectionIdentifier connectionId, Channel data)
        {
            using (data)
            {
                TransportMessage message;
                while ((message = data.Receive(DataChannelIdleTimeout)) != null)
                {
                    if (message.Header.MessageType == MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL)
                    {
                        var signal = data.Build<SessionControlSignal>(message);
                        m_log($"data {connectionId}: {signal.Signal} (client id \"{signal.SessionLicense.ClientId}\")");
                        if (signal.Signal == SessionControlSignal.SessionControlSignalType.LicenseRequest)
                        {
                            m_log($"data {connectionId}: -> Reject: {RefusalReason}");
                            data.Send(Reject(RefusalReason));
                        }
                    }
                    else if (message.Header.MessageType == MessageTypes.ABI_MESSAGE_MODULE_CONTROL_SIGNAL &&
                        data.Build<ModuleControlSignal>(message).Signal == ModuleControlSignal.ModuleControlSignalType.Stop)
                    {
                        break;
                    }
                }
                m_log($"data {connectionId}: closed");
            }
        }

        private static SessionControlSignal Reject(string reason)
        {
            return new SessionControlSignal
            {
                Signal = SessionControlSignal.SessionControlSignalType.Reject,
                ReasonForRejection = reason
            };
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            m_session.Dispose();
        }
    }
}
