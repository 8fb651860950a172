/*
 * Connects a client to the runtime using a name and a session license. The service port is read
 * from the 64-bit local machine registry on Windows and falls back to the default runtime port
 * elsewhere or when the key or value is missing. The constructor copies the name, port and license
 * fields into a ConnectionContext and hands it to GliaConnection, which performs the whole
 * handshake before returning. Disposing this object disposes that connection.
 */
using System;
using System.Runtime.InteropServices;

using NetMQ;

using Microsoft.Win32;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    public class Glia : IDisposable
    {
        private bool m_hasBeenDisposed;

        private static class GliaRegistry
        {
            public const string DEFAULT_CONFIG_KEY = "SOFTWARE\\IXVEVO\\HPCylaria\\Config";
            public const string DEFAULT_PORT_SUBKEY = "sessionListenPort";
        }

        // connection to runtime
        public ushort ServicePort
        {
            get
            {
                // The default stays in effect unless every registry step below succeeds, and the
                // registry is read again on each access.
                ushort port = GliaConstants.DEFAULT_RUNTIME_PORT;

                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // Registry64 is requested so the same 64-bit key is read whatever the bitness
                    // of the process.
                    using (RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    {
                        using (RegistryKey key = localKey.OpenSubKey(GliaRegistry.DEFAULT_CONFIG_KEY))
                        {
                            if (key != null)
                            {
                                object value = key.GetValue(GliaRegistry.DEFAULT_PORT_SUBKEY);
                                if (value != null)
                                {
                                    // Convert.ToUInt16 throws for a value above 65535, a negative
                                    // value, or a non-numeric string.
                                    port = Convert.ToUInt16(value);
                                }
                            }
                        }
                    }
                }

                return port;
            }
        }
        public GliaConnection Connection { get; }

        public Glia(string clientName, SessionLicense sessionLicense)
        {
            // This is called before the connection below creates any NetMQ sockets.
            AsyncIO.ForceDotNet.Force();

            ConnectionContext connectionContext = new ConnectionContext
            {
                ConnectionName = clientName,
                ServicePort = ServicePort,
                ClientID = sessionLicense.ClientId,
                AccessKey = sessionLicense.AccessKey,
                License = sessionLicense.RequestedLicense,
                IsEditorContext = sessionLicense.IsRunningInEditor
            };

            // A failed handshake surfaces here as an exception, so no Glia is constructed.
            Connection = new GliaConnection(connectionContext);
        }

        public void setSubscriptions(SubscriptionList subList)
        {
            // A null list is ignored, and the bool result of Send is discarded.
            if (subList != null)
            {
                Connection.Send(subList);
            }
        }

        /// Destroys all internal static state.
        ///
        /// This must be called by a client application before it exits if NetMQSocket or
        /// NetMQPoller was used in the application
        public static void cleanupNetMQConfig(bool block = true)
        {
            NetMQConfig.Cleanup(block);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_hasBeenDisposed)
            {
                if (disposing)
                {
                    // The connection's own Dispose sends a Stop signal before disposing its data
                    // channel.
                    Connection?.Dispose();
                }
                m_hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
