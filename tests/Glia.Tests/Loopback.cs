using System;
using System.Runtime.CompilerServices;
using System.Threading;

using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Stubs;

namespace IXVEVO.Cylaria.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Both ends run in this process, and each blocking receive holds a thread-pool thread.
        /// </summary>
        [ModuleInitializer]
        internal static void RaiseThreadPoolMinimum()
        {
            ThreadPool.SetMinThreads(64, 64);
            AsyncIO.ForceDotNet.Force();
        }
    }

    /// <summary>
    /// A data channel over real loopback sockets: the runtime's side binds both of its URIs, the
    /// client's side connects to plain tcp URIs, as the handshaker builds it.
    /// </summary>
    internal sealed class ChannelPair : IDisposable
    {
        public Channel Runtime { get; }
        public Channel Client { get; }

        public ChannelPair(string clientAbiVersion = "1.2.0")
        {
            var id = new ConnectionIdentifier("test", Guid.NewGuid().ToString());
            int toClient = RuntimeStandIn.FreePort();
            int fromClient = RuntimeStandIn.FreePort();
            Runtime = new Channel(new DataChannelProtocol(id, $"@tcp://localhost:{fromClient}", $"@tcp://localhost:{toClient}"));
            Client = new Channel.ChannelBuilder(new DataChannelProtocol(id, $"tcp://localhost:{toClient}", $"tcp://localhost:{fromClient}"))
                .Build(clientAbiVersion);
        }

        public void Dispose()
        {
            Client.Dispose();
            Runtime.Dispose();
        }
    }

    /// <summary>
    /// The connection that the library's caller hands to GliaCallbacks and the caches.
    /// </summary>
    internal sealed class ChannelConnection : IGliaConnection
    {
        private readonly Channel m_channel;

        public ChannelConnection(Channel channel)
        {
            m_channel = channel;
        }

        public bool Send<T>(T message) where T : IDomainType => m_channel.Send(message);

        public ITransportMessage Receive() => m_channel.Receive();

        public ITransportMessage Receive(ushort timeout) => m_channel.Receive(timeout);

        public T Build<T>(ITransportMessage message) where T : IDomainType => m_channel.Build<T>(message as TransportMessage);

        public void Dispose() => m_channel.Dispose();
    }
}
