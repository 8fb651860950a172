/*
 * Sets up the two one-way transports and the message factory that a Channel needs for a data
 * connection. Outbound is a ZeroMQ pair socket on outUri. Inbound is a pair socket on inUri, and
 * it is monitored for disconnects when inUri uses tcp. Disposing the protocol closes both
 * transports.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Messaging.Protobuf;
using IXVEVO.Cylaria.Messaging.Zmq;
using NetMQ.Sockets;
using System;

namespace IXVEVO.Cylaria.Messaging
{
    public class DataChannelProtocol : IChannelProtocol
    {
        public DataChannelProtocol(ConnectionIdentifier connectionId, string inUri, string outUri)
        {
            OutboundTransport = new ZmqSocket<PairSocket>(outUri);

            try
            {
                if (BaseZmqMonitoredSocket.canMonitorSocket(inUri))
                {
                    InboundTransport = new ZmqMonitoredInSocket(inUri);
                }
                else
                {
                    InboundTransport = new ZmqSocket<PairSocket>(inUri);
                }
            }
            catch
            {
                // No object is returned to dispose, so the outbound socket is closed here.
                OutboundTransport.Close();
                throw;
            }

            MessageFactory = new ProtobufMessageFactory(connectionId.ToString());
        }

        public IInboundTransport InboundTransport { get; set; }

        public IOutboundTransport OutboundTransport { get; set; }

        public IMessageFactory MessageFactory { get; }

        #region IDisposable Support

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The setters are public, so either transport may have been set to null, hence
                    // the null-conditional closes.
                    InboundTransport?.Close();
                    OutboundTransport?.Close();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposedValue;
        #endregion
    }
}
