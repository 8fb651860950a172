/*
 * Implements an inbound ZeroMQ pair transport that notices when its peer goes away. The base class
 * connects a pair socket to a tcp address and puts a NetMQ monitor on it. The derived class runs a
 * poller thread that moves each arriving frame into a blocking queue. On a Closed or Disconnected
 * event, that thread marks the socket disconnected, completes the queue and cancels a token.
 * Receive waits on the queue with the caller's token linked to that disconnect token, so a blocked
 * reader wakes with TransportError.
 */
using IXVEVO.Cylaria.Errors;
using NetMQ;
using NetMQ.Monitoring;
using NetMQ.Sockets;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

namespace IXVEVO.Cylaria.Messaging.Zmq
{
    public abstract class BaseZmqMonitoredSocket : IDisposable
    {
        protected BaseZmqMonitoredSocket(string uri, SocketEvents eventsToMonitor)
        {
            if (uri.Substring(uri.Length - 1, 1).Equals("/"))
            {
                uri = uri.Substring(0, uri.Length - 1);
            }

            if (!canMonitorSocket(uri))
            {
                throw new TransportError("Cannot monitor socket at location " + uri);
            }

            m_socket = new PairSocket();
            string monitor = "inproc://" + uri + "-monitor";

            m_monitor = new NetMQMonitor(m_socket, monitor, eventsToMonitor);
            m_socket.Connect(uri);
        }

        public static bool canMonitorSocket(string socketUri)
        {
            string prefix = socketUri.Substring(0, 3);
            return prefix == "tcp";
        }

        protected abstract void Dispose(bool disposing);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected PairSocket m_socket;
        protected NetMQMonitor m_monitor;
        protected bool m_isConnected;
    }

    /// <summary>
    /// ZmqMonitoredInSocket
    /// Specialized socket to model behaviour for an inbound pair channel where pair is not guaranteed to be in an open state at
    /// start of processing. Monitoring is used to determine valid state of connection, and clients of this channel will be unblocked
    /// when a disconnect is detected.
    ///
    /// This is synchorous: client will block until a message is received from bound channel or until a disconnect occurs.
    /// </summary>
    public class ZmqMonitoredInSocket : BaseZmqMonitoredSocket, IInboundTransport
    {
        public ZmqMonitoredInSocket(string uri) : base(uri, SocketEvents.Closed | SocketEvents.Disconnected)
        {
            m_rxMsgQ = new BlockingCollection<Msg>(new ConcurrentQueue<Msg>());

            m_monitor.Disconnected += HandleDisconnect;
            m_monitor.Closed += HandleDisconnect;
            m_socket.ReceiveReady += HandleMessage;

            // The socket and the monitor share one poller, so HandleMessage and HandleDisconnect
            // both run on the single thread started by RunAsync.
            m_poller = new NetMQPoller { m_socket };
            m_monitor.AttachToPoller(m_poller);

            m_poller.RunAsync();
            m_isConnected = true;
        }

        private void HandleDisconnect(object sender, NetMQMonitorEventArgs socketEventArgs)
        {
            // Order matters: the flag and the completed queue make IsConnectionValidOrThrow fail,
            // and cancelling the token then wakes any Receive blocked in TryTake so that it
            // reaches that check.
            m_isConnected = false;
            m_poller.Stop();
            m_rxMsgQ.CompleteAdding();
            m_disconnectCancellationTokenSource.Cancel();
        }

        private void HandleMessage(object sender, NetMQSocketEventArgs socketEventArgs)
        {
            var receivedMsg = new Msg();
            receivedMsg.InitEmpty();
            // Reads one frame per ready event; the Msg is queued as it is, and its data is copied
            // out later in Receive.
            socketEventArgs.Socket.Receive(ref receivedMsg);
            m_rxMsgQ.Add(receivedMsg);
        }

        protected void IsConnectionValidOrThrow()
        {
            if (m_hasBeenDisposed || !m_isConnected || m_rxMsgQ.IsCompleted)
            {
                throw new TransportError("Cannot receive when socket is not connected");
            }
        }

        public byte[] Receive()
        {
            return Receive(-1, CancellationToken.None);
        }

        public byte[] Receive(CancellationToken ct)
        {
            return Receive(-1, ct);
        }

        public byte[] Receive(int timeoutMilliseconds)
        {
            return Receive(timeoutMilliseconds, CancellationToken.None);
        }

        public byte[] Receive(int timeoutMilliseconds, CancellationToken ct)
        {
            IsConnectionValidOrThrow();

            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(ct, m_disconnectCancellationTokenSource.Token))
            {
                byte[] toReturn = null;
                try
                {
                    // A timeout makes TryTake return false and Receive return null; a received
                    // message is copied into a new byte array.
                    if (m_rxMsgQ.TryTake(out Msg receivedMsg, timeoutMilliseconds, linkedCts.Token))
                    {
                        toReturn = receivedMsg.Data.ToArray();
                    }
                }
                catch(InvalidOperationException)
                {
                    // Throws TransportError if a disconnect or dispose caused the failure;
                    // otherwise the original exception is rethrown.
                    IsConnectionValidOrThrow();
                    throw;
                }
                catch (OperationCanceledException)
                {
                    // A cancellation caused by a disconnect becomes TransportError here; a
                    // cancellation by the caller while still connected falls through and returns
                    // null.
                    IsConnectionValidOrThrow();
                }

                return toReturn;
            }
        }

        public void Close()
        {
            Dispose();
        }

        #region IDisposable members

        protected override void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    if (m_poller.IsRunning)
                    {
                        m_poller.Stop();
                    }
                    // The monitor is detached before the poller it was attached to is disposed;
                    // the poller may already have been stopped by HandleDisconnect.
                    m_monitor.DetachFromPoller();
                    m_poller.Dispose();
                    m_monitor.Dispose();
                    m_socket.Dispose();
                }

                m_hasBeenDisposed = true;
            }
        }

        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private readonly object m_socketAccessLock = new object();

        protected NetMQPoller m_poller;
        protected BlockingCollection<Msg> m_rxMsgQ;

        private readonly CancellationTokenSource m_disconnectCancellationTokenSource = new CancellationTokenSource();
        private bool m_hasBeenDisposed = false;
    }
}
