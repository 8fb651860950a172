using NetMQ;
using System.Threading;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Only the newest raw message of each type is kept. Readings are built from it on request.
    /// </summary>
    public class GliaLastValueCache
    {
        // Thread States
        private Thread m_readerThread;
        private volatile bool m_shouldThreadContinue;

        // Other member vars
        private System.Collections.Concurrent.ConcurrentDictionary<uint, ITransportMessage> m_lastValues;
        private IGliaConnection m_connection;

        public GliaLastValueCache(IGliaConnection connection)
        {
            m_connection = connection;
            m_lastValues = new System.Collections.Concurrent.ConcurrentDictionary<uint, ITransportMessage>();
            m_shouldThreadContinue = true;

            m_readerThread = new Thread(threadFunction);
            m_readerThread.Start();
        }

        ~GliaLastValueCache()
        {
            Stop();
        }

        /// <summary>
        /// Blocks for up to about 100 ms while the current receive times out.
        /// </summary>
        public void Stop()
        {
            m_shouldThreadContinue = false;
            m_readerThread.Join();
        }

        private void readChannel()
        {
            ITransportMessage message = null;

            try
            {
                // Wait 100ms for a message... (don't wait too long so stop works reasonably)
                message = m_connection.Receive(100);

                if (message != null)
                {
                    // Overwriting drops any earlier value of this type that was never read.
                    m_lastValues[message.Header.MessageType] = message;
                }
            }
            catch (TransportError)
            {
                // Happens when the socket is closed while trying to recieve on it.
                // Used for ending the thread once the connection shuts down
                m_shouldThreadContinue = false;
            }
            catch (TerminatingException)
            {
                // Happens when the context is terminated while trying to recieve on its sockets
                // Used for ending the thread once the connection shuts down
                m_shouldThreadContinue = false;
            }
        }

        /// <summary>
        /// Once the loop ends, through Stop or a transport error, the connection passed in is
        /// disposed. After that it cannot be reused.
        /// </summary>
        private void threadFunction()
        {
            // ensure the object gets destroyed on the
            // same thread even if our thread ends
            // due to an exception, etc.
            using (m_connection)
            {
                while (m_shouldThreadContinue)
                {
                    readChannel();
                }
            }
        }

        private T BuildAndCopyMessage<T>(uint key) where T : IDomainType
        {
            ITransportMessage lastMessage = null;

            // Entries are only added or replaced, never removed, so the indexer after ContainsKey
            // does not throw.
            if (m_lastValues.ContainsKey(key))
            {
                lastMessage = m_lastValues[key];
            }

            // Returns default (null) until a message of this type arrives. The stored message is
            // built again on every call.
            return lastMessage == null ? default(T) : m_connection.Build<T>(lastMessage);
        }

        private T GetLast<T>(uint messageType) where T : IDomainType
        {
            return BuildAndCopyMessage<T>(messageType);
        }

        public HeartRate GetLastHeartRate()
        {
            return GetLast<HeartRate>((uint)GliaMessageTypes.HEART_RATE);
        }

        public EyeTracking GetLastEyeTracking()
        {
            return GetLast<EyeTracking>((uint)GliaMessageTypes.EYETRACKING);
        }

        public Expression GetLastExpression()
        {
            return GetLast<Expression>((uint)GliaMessageTypes.EXPRESSION);
        }

        public CognitiveLoad GetLastCognitiveLoad()
        {
            return GetLast<CognitiveLoad>((uint)GliaMessageTypes.COGNITIVE_LOAD);
        }

        public FacialEMGFrame GetLastEMGFrame()
        {
            return GetLast<FacialEMGFrame>((uint)GliaMessageTypes.FACIAL_EMG_FRAME);
        }
    }
}
