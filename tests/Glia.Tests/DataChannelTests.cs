using System;
using System.Threading;
using System.Threading.Tasks;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Messaging.Zmq;
using IXVEVO.Cylaria.Stubs;
using NetMQ;
using NetMQ.Sockets;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class DataChannelTests
    {
        [Fact]
        public void MessagesTravelBothWaysAndAreBuilt()
        {
            using (var pair = new ChannelPair())
            {
                var rate = new HeartRate(72) { Timestamp = new Timestamp(1, 2, 3) };
                Assert.True(pair.Runtime.Send(rate));
                var received = pair.Client.Receive(5000);
                Assert.Equal(MessageTypes.ABI_MESSAGE_HEART_RATE, received.Header.MessageType);
                Assert.Equal(rate, pair.Client.Build<HeartRate>(received));

                var stop = new ModuleControlSignal(ModuleControlSignal.ModuleControlSignalType.Stop);
                var destination = new ConnectionIdentifier("runtime", Guid.NewGuid().ToString());
                // The destination travels in the header as its string form.
                Assert.True(pair.Client.SendToDestination(stop, destination));
                var back = pair.Runtime.Receive(5000);
                Assert.Equal(destination.ToString(), back.Header.Destination);
                Assert.Equal(stop, pair.Runtime.Build<ModuleControlSignal>(back));
            }
        }

        [Fact]
        public void ReceiveEndsEmptyAtTheTimeoutAndThrowsWhenCancelled()
        {
            using (var pair = new ChannelPair())
            using (var cancellation = new CancellationTokenSource(200))
            {
                // The timeout overload gives null. The token overload throws once the token fires
                // at 200 ms.
                Assert.Null(pair.Client.Receive(100));
                Assert.ThrowsAny<OperationCanceledException>(() => pair.Client.Receive(cancellation.Token));
            }
        }

        [Fact]
        public void SocketReadsAgainAfterACancelledReadAndPassesOnAFailedRead()
        {
            int port = RuntimeStandIn.FreePort();
            // With the leading "@" the socket binds rather than connects.
            var socket = new ZmqSocket<PairSocket>($"@tcp://localhost:{port}");
            using (var cancellation = new CancellationTokenSource(100))
            {
                Assert.ThrowsAny<OperationCanceledException>(() => socket.Receive(cancellation.Token));
            }
            // After a cancelled read the socket still answers: the next read ends empty at its
            // timeout. The 5000 wait guards against a hang.
            var next = Task.Run(() => socket.Receive(100));
            Assert.True(next.Wait(5000));
            Assert.Null(next.Result);
            socket.Close();

            // A request socket must send before it reads.
            var request = new ZmqSocket<RequestSocket>($"tcp://localhost:{port}");
            // NetMQ throws FiniteStateMachineException for a receive before a send. The socket
            // passes it on unwrapped, and Task.Wait wraps it.
            var reading = Task.Run(() => request.Receive());
            var error = Assert.Throws<AggregateException>(() => reading.Wait(5000));
            Assert.IsType<FiniteStateMachineException>(error.InnerException);
            request.Close();
        }

        [Fact]
        public void Abi100RefusesTypesAboveItsLast()
        {
            using (var pair = new ChannelPair("1.0.0"))
            {
                // Under ABI 1.0.0, a type it does not know and a null message both give false
                // rather than an exception. IMUFrame still goes through.
                Assert.False(pair.Client.Send(new SubscriptionResultList()));
                Assert.False(pair.Client.Send<HeartRate>(null));
                Assert.True(pair.Client.Send(new IMUFrame()));
                Assert.Equal(MessageTypes.ABI_MESSAGE_IMU_FRAME, pair.Runtime.Receive(5000).Header.MessageType);
            }
        }

        [Fact]
        public void WaitingReaderGetsTransportErrorWhenThePeerCloses()
        {
            using (var pair = new ChannelPair())
            {
                Assert.True(pair.Runtime.Send(new HeartRate(60)));
                // This first exchange proves the link is up before the peer goes away.
                Assert.NotNull(pair.Client.Receive(5000));

                // A receive with no timeout blocks until the peer closes, then throws
                // TransportError, which Task.Wait wraps.
                var reading = Task.Run(() => pair.Client.Receive());
                pair.Runtime.Dispose();

                var error = Assert.Throws<AggregateException>(() => reading.Wait(10000));
                Assert.IsType<TransportError>(error.InnerException);
            }
        }
    }
}
