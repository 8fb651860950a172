using IXVEVO.Cylaria.Errors;
using NetMQ;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IXVEVO.Cylaria.Messaging.Zmq
{
    /// <summary>
    /// NetMQ sockets are not thread-safe, so every use of m_socket goes through m_socketAccessLock.
    /// Reads happen on a worker and land in m_rxMsgQ.
    /// </summary>
    public class ZmqSocket<T> : IInboundTransport, IOutboundTransport where T : NetMQSocket
    {
        public ZmqSocket(string uri)
        {
            // A trailing "/" is dropped. An empty uri throws here.
            if (uri.Substring(uri.Length - 1, 1).Equals("/"))
            {
                uri = uri.Substring(0, uri.Length - 1);
            }

            // Calls T's constructor taking one string, so T must have one. NetMQ reads an '@' or
            // '>' prefix in that string as bind or connect.
            m_socket = (T)Activator.CreateInstance(typeof(T), new object[] { uri });
            // On dispose, unsent messages are kept for at most one second rather than holding the
            // close open.
            m_socket.Options.Linger = TimeSpan.FromSeconds(1);

            m_sendMsg = new Msg();
            m_rxMsgQ = new BlockingCollection<Msg>();
            m_cts = new CancellationTokenSource();
        }

        /// <summary>
        /// <para> Waits indefinitely to receive a message. </para>
        /// <para> Use Messages.IsMessageSubType to determine the message type. </para>
        /// <para> Use Messages.ToMessage to convert to the expected message type. </para>
        /// </summary>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory. </returns>
        public byte[] Receive() {
            return Receive(CancellationToken.None);
        }

        /// <summary>
        /// <para> Waits indefinitely to receive a message. </para>
        /// <para> Use Messages.IsMessageSubType to determine the message type. </para>
        /// <para> Use Messages.ToMessage to convert to the expected message type. </para>
        /// </summary>
        /// <param name="cancellationToken">Cancellation token to cancel the action</param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory. </returns>
        public byte[] Receive(CancellationToken ct)
        {
            return ReceiveHelper(null, ct);
        }

        /// <summary>
        /// <para> Wait up to 'timeout' milliseconds to receive a message. </para>
        /// <para> Use Messages.IsMessageSubType to determine the message type. </para>
        /// <para> Use Messages.ToMessage to convert to the expected message type. </para>
        /// </summary>
        /// <param name="timeout"> The amount of time to listen for a message.  The actual wait time will be 'timeout' or less. </param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory.  Null is
        /// returned if no message is received. </returns>
        public byte[] Receive(int timeoutMilliseconds) {
            return Receive(timeoutMilliseconds, CancellationToken.None);
        }

        /// <summary>
        /// <para> Wait up to 'timeout' milliseconds to receive a message. </para>
        /// <para> Use Messages.IsMessageSubType to determine the message type. </para>
        /// <para> Use Messages.ToMessage to convert to the expected message type. </para>
        /// </summary>
        /// <param name="timeout">The amount of time to listen for a message.  The actual wait time will be 'timeout' or less.</param>
        /// <param name="cancellationToken">Cancellation token to cancel the action</param>
        /// <returns> The message received over the backbone.  It is the caller's responsibility to garbage collect this memory.  Null is
        /// returned if no message is received. </returns>
        public byte[] Receive(int timeoutMilliseconds, CancellationToken ct)
        {
            return ReceiveHelper(timeoutMilliseconds, ct);
        }

        private byte[] ReceiveHelper(int? timeout, CancellationToken ct)
        {
            byte[] toReturn = null;
            // Set by this call's worker when its read fails while the call still waits.
            Exception readException = null;

            IsConnectionValidOrThrow();

            try
            {
                Msg msg;

                bool takeSuccess = false;
                lock (m_socketAccessLock)
                {
                    // Zero wait: picks up a message a worker queued after an earlier call gave up,
                    // without reading the socket.
                    takeSuccess = m_rxMsgQ.TryTake(out msg, TimeSpan.Zero);
                }

                if (takeSuccess)
                {
                    // We have read directly from the queue
                    toReturn = msg.Data.ToArray();
                    // ToArray copied the data, so the Msg can be released.
                    msg.Close();
                }
                else
                {

                    // Cancellation token to indicate that the CTS was canceled
                    // Need this to avoid removing client cancellation token
                    using (var ctsCanceledToken = new CancellationTokenSource())
                    {
                        // ctsCanceledToken lets this call stop its own worker without cancelling
                        // the caller's token. m_cts stops workers on dispose.
                        using (var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(ct, ctsCanceledToken.Token, m_cts.Token))
                        using (var failedReadSource = CancellationTokenSource.CreateLinkedTokenSource(ct, ctsCanceledToken.Token))
                        {
                            StartReceiveWorker(timeout, tokenSource.Token, ex =>
                            {
                                readException = ex;
                                ctsCanceledToken.Cancel();
                            });

                            // Waits on the caller's token and on a failed read, and returns null
                            // on timeout. A worker that has already started a timed read keeps
                            // going, and a later call serves its message.
                            if (m_rxMsgQ.TryTake(out msg, timeout.HasValue ? timeout.Value : -1, failedReadSource.Token))
                            {
                                toReturn = msg.Data.ToArray();

                                msg.Close();
                            }
                            // Once this call returns, a worker still waiting for the lock will not
                            // read.
                            ctsCanceledToken.Cancel();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure becomes TransportError when the socket is disposed. Other failures
                // propagate, a failed read in place of the cancellation it caused.
                IsConnectionValidOrThrow();
                throw readException ?? ex;
            }

            return toReturn;
        }

        private void StartReceiveWorker(int? timeout, CancellationToken ct, Action<Exception> onReadFailed)
        {
            Task.Run(
                () =>
                {
                    try
                    {
                        lock (m_socketAccessLock)
                        {
                            // Checked inside the lock because the owning call may have finished
                            // while this worker waited for it.
                            if (!ct.IsCancellationRequested)
                            {
                                var rxMsg = new Msg();
                                rxMsg.InitEmpty();
                                
                                bool msgReceived;
                                if(timeout.HasValue)
                                {
                                    msgReceived = m_socket.TryReceive(ref rxMsg,TimeSpan.FromMilliseconds(timeout.Value));
                                }
                                else
                                {
                                    // Reads in slices until a message comes, so a cancelled call
                                    // or a dispose ends the read and frees the lock.
                                    do
                                    {
                                        msgReceived = m_socket.TryReceive(ref rxMsg, UntimedReadSlice);
                                    } while (!msgReceived && !ct.IsCancellationRequested);
                                }

                                if (msgReceived)
                                {
                                    m_rxMsgQ.TryAdd(rxMsg);
                                }
                                else
                                {
                                    // Releases the empty Msg when nothing arrived.
                                    rxMsg.Close();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Once the call has timed out or been cancelled there is nothing to do.
                        // Otherwise the call still waits, and gets the failure.
                        if (!ct.IsCancellationRequested)
                        {
                            onReadFailed(ex);
                        }
                    }
                },
                ct);
        }

        protected void IsConnectionValidOrThrow()
        {
            // No code in this class completes the queue, so here only disposal trips this check.
            if (m_hasBeenDisposed || m_rxMsgQ.IsCompleted)
            {
                throw new TransportError("Cannot receive when socket is not connected");
            }
        }

        public void Send(byte[] message, int size)
        {
            lock (m_socketAccessLock)
            {
                // The Msg wraps the caller's array, so the array must not change until Send
                // returns. The single shared m_sendMsg is also why Send takes the lock.
                m_sendMsg.InitGC(message, size);
                // false means no further frames, so each call sends one single-frame message.
                m_socket.Send(ref m_sendMsg, false);
                m_sendMsg.Close();
            }
        }

        public void Close()
        {
            Dispose();
        }

        #region IDisposable members

        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources.
                    m_cts.Cancel();
                    // Waits for a worker still reading, so the socket is not disposed under it.
                    lock (m_socketAccessLock)
                    {
                        m_socket.Dispose();
                    }
                    m_rxMsgQ.Dispose();

                    m_hasBeenDisposed = true;
                }
            }

            // No unmanaged resources to destroy.
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region protected/private members

        private readonly object m_socketAccessLock = new object();
        private static readonly TimeSpan UntimedReadSlice = TimeSpan.FromMilliseconds(100);

        protected NetMQSocket m_socket;
        protected Msg m_sendMsg;
        protected BlockingCollection<Msg> m_rxMsgQ;

        private bool m_hasBeenDisposed = false;
        protected System.Threading.CancellationTokenSource m_cts;

        #endregion
    }
}
