using System.Collections;
using System.Collections.Concurrent;
using System.Threading;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Receives messages from the connection on a separate thread and queues them,
    /// so they can be retrieved without blocking.
    /// </summary>
    public class GliaValueCache
    {
        /// <summary>
        /// One background reader thread runs per cache. It starts in the constructor and ends when
        /// Stop is called or when a receive fails.
        /// </summary>
        private Thread m_readerThread;
        /// <summary>
        /// A concurrent queue is used because the reader thread enqueues while callers of GetNext
        /// dequeue on other threads.
        /// </summary>
        private ConcurrentQueue<ITransportMessage> m_msgQueue;
        private IGliaConnection m_connection;
        /// <summary>
        /// This flag is volatile so that the reader loop sees Stop's write without caching the old
        /// value.
        /// </summary>
        private volatile bool m_shouldThreadContinue;

        /// <summary>
        /// Initializes a new instance of the <see cref="IXVEVO.Cylaria.GliaValueCache"/> class.
        /// </summary>
        /// <param name="connection">The connection to use for communication with GliaD</param>
        public GliaValueCache(IGliaConnection connection)
        {
            m_connection = connection;
            m_msgQueue = new ConcurrentQueue<ITransportMessage>();
            m_shouldThreadContinue = true;
            // The thread starts as soon as the cache is constructed, so messages may be queued
            // before the caller first asks for one.
            m_readerThread = new System.Threading.Thread(new ThreadStart(threadFunction));
            m_readerThread.Start();
        }
        /// <summary>
        /// Stops the cache and waits for an acknowledgement.
        /// </summary>
        public void Stop()
        {
            m_shouldThreadContinue = false;
            // Join can block for up to one receive timeout (100) while the last readChannel call
            // returns.
            m_readerThread.Join();
        }
        /// <summary>
        /// Reads the glia message and stuffs it in a Queue to be retrieved.
        /// </summary>
        private void readChannel()
        {
            ITransportMessage response = null;
            try
            {
                // A short timeout keeps the loop checking the stop flag regularly instead of
                // blocking indefinitely.
                response = m_connection.Receive(100);
                if (response != null)
                {
                    m_msgQueue.Enqueue(response);
                }
            }catch
            {
                // Any receive failure disposes the connection and ends the loop. Setting
                // m_connection to null is what makes later GetNext calls throw.
                m_connection.Dispose();
                m_shouldThreadContinue = false;
                m_connection = null;
            }
                
        }
        /// <summary>
        /// Returns the next queued response without waiting.
        /// </summary>
        /// <returns>The next response, or <c>null</c> if none is queued.</returns>
        public ITransportMessage GetNext()
        {
            // Once the reader has nulled the connection, GetNext throws even if messages are still
            // queued.
            if (m_connection != null)
            {
                ITransportMessage msg = null;
                if (!m_msgQueue.TryDequeue(out msg))
                {
                    // TryDequeue leaves msg at its default value on failure, and this line makes
                    // the null return explicit.
                    msg = null;
                }
                return msg;
            }
            else
            {
                throw new TransportError("Disconnected from runtime.");
            }
        }
        /// <summary>
        /// The internal thread that keeps reading responses until stopped or disconnected.
        /// </summary>
        private void threadFunction()
        {
            
            while (m_shouldThreadContinue)
            {
                readChannel();
            }
        }
    }
}
