using NetMQ;
using System;
using System.Threading;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;
using System.Collections.Concurrent;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// A background thread reads the connection and passes each message to the handler registered
    /// for its type. Messages of types with no handler are dropped.
    /// </summary>
    public class GliaCallbacks
    {
        // Thread States
        private Thread m_readerThread;
        private volatile bool m_shouldThreadContinue;

        // Pass in immediately
        private IGliaConnection m_connection;
        protected ConcurrentDictionary<uint, Action<ITransportMessage>> m_handlers;
        protected Action<ModuleControlSignal> m_disconnectHandler;

        // Other member vars
        protected bool m_isConnected;

        public GliaCallbacks(IGliaConnection connection, Action<ModuleControlSignal> disconnectHandler = null)
        {
            m_connection = connection;
            m_shouldThreadContinue = true;

            m_isConnected = true;
            m_handlers = new ConcurrentDictionary<uint, Action<ITransportMessage>>();
            m_disconnectHandler = disconnectHandler;

            m_readerThread = new Thread(threadFunction);
            m_readerThread.Start();
        }

        /// <summary>
        /// The thread checks its flag between receives, so Join returns within about one 100 ms
        /// receive timeout.
        /// </summary>
        ~GliaCallbacks()
        {
            Stop();
        }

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
                    // A Stop module signal from the service ends the loop instead of being
                    // dispatched.
                    if (message.Header.MessageType == (uint)GliaMessageTypes.MODULE_SIGNAL &&
                        m_connection.Build<ModuleControlSignal>(message).Signal == ModuleControlSignal.ModuleControlSignalType.Stop)
                    {
                        // shut down
                        OnDisconnected();
                    }
                    else
                    {
                        Action<ITransportMessage> callback = null;
                        m_handlers.TryGetValue(message.Header.MessageType, out callback);

                        // Callbacks run on the reader thread, so a slow handler delays every later
                        // read. A callback, or its Build, that throws loses only this message.
                        try
                        {
                            callback?.Invoke(message);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // Any other exception here, from the read or the Stop check, is treated as a
                // disconnect and ends the thread.
                OnDisconnected();
            }
        }

        private void threadFunction()
        {
            while (m_shouldThreadContinue)
            {
                readChannel();
            }
        }

        /// <summary>
        /// Register a callback for a message type (will overwrite previous callback)
        /// </summary>
        /// <typeparam name="T">IDomainType of the message you are registering with</typeparam>
        /// <param name="messageType">The message type you are registering for (e.g. Eye Tracking -> MessageTypes.ABI_MESSAGE_EYE_TRACKING)</param>
        /// <param name="handler">Handler for the registered message type</param>
        public void RegisterCallback<T>(uint messageType, Action<T> handler) where T : IDomainType
        {
            // After a disconnect the reader thread has stopped, so no handler would ever run.
            if (!m_isConnected)
            {
                throw new TransportError("Cannot register a callback to a disconnected connection");
            }
            Action<ITransportMessage> wrapper = (msg) =>
            {
                handler(m_connection.Build<T>(msg));
            };

            // An existing handler for the same type is replaced.
            m_handlers.AddOrUpdate(messageType, wrapper, (key, oldvalue) => wrapper);
        }

        public void RemoveCallback(uint messageType)
        {
            m_handlers.TryRemove(messageType, out _);
        }

        private void OnDisconnected()
        {
            // do this *first* to make sure the thread shuts down as soon as possible
            m_isConnected = false;
            m_shouldThreadContinue = false;

            // Send a local control signal so we know to clean everything up
            m_disconnectHandler?.Invoke(new ModuleControlSignal(ModuleControlSignal.ModuleControlSignalType.Stop));

            // we're done, kill the connection. Do this last since the server thread may still use it
            m_connection = null;
        }
    }
}
