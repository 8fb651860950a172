using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    /// <summary>
    /// GliaCallbacks, GliaLastValueCache and GliaValueCache over a data channel, with the runtime's
    /// side played by the test.
    /// </summary>
    public class ConnectionHelperTests
    {
        /// <summary>
        /// Polls every 20 ms for up to 5000 ms and gives null if nothing came. An exception from
        /// read ends the wait at once, which the value cache test relies on.
        /// </summary>
        private static T Eventually<T>(Func<T> read) where T : class
        {
            var clock = Stopwatch.StartNew();
            T value;
            while ((value = read()) == null && clock.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(20);
            }
            return value;
        }

        [Fact]
        public void CallbacksDispatchReplaceRemoveAndStop()
        {
            using (var pair = new ChannelPair())
            {
                var calls = new BlockingCollection<string>();
                var stopped = new BlockingCollection<ModuleControlSignal>();
                // The second argument is called with the Stop signal once it arrives.
                var callbacks = new GliaCallbacks(new ChannelConnection(pair.Client), stopped.Add);
                try
                {
                    callbacks.RegisterCallback<HeartRate>(MessageTypes.ABI_MESSAGE_HEART_RATE, hr => calls.Add($"first {hr.Rate}"));
                    pair.Runtime.Send(new HeartRate(70));
                    Assert.True(calls.TryTake(out var call, 5000));
                    Assert.Equal("first 70", call);

                    // Registering again for the same type replaces the handler, so only "second
                    // 71" arrives.
                    callbacks.RegisterCallback<HeartRate>(MessageTypes.ABI_MESSAGE_HEART_RATE, hr => calls.Add($"second {hr.Rate}"));
                    pair.Runtime.Send(new HeartRate(71));
                    Assert.True(calls.TryTake(out call, 5000));
                    Assert.Equal("second 71", call);

                    callbacks.RemoveCallback(MessageTypes.ABI_MESSAGE_HEART_RATE);
                    pair.Runtime.Send(new HeartRate(72));
                    // Messages on one channel arrive in order, so once Stop is seen, 72 has been
                    // handled. An empty queue then shows the removed handler did not run.
                    pair.Runtime.Send(new ModuleControlSignal(ModuleControlSignal.ModuleControlSignalType.Stop));
                    Assert.True(stopped.TryTake(out var signal, 5000));
                    Assert.Equal(ModuleControlSignal.ModuleControlSignalType.Stop, signal.Signal);
                    Assert.Empty(calls);
                    // After Stop, registering throws TransportError instead of being ignored.
                    Assert.Throws<TransportError>(() => callbacks.RegisterCallback<HeartRate>(MessageTypes.ABI_MESSAGE_HEART_RATE, _ => { }));
                }
                finally
                {
                    // Stopping in finally ends the background reader even when an assert fails,
                    // before the pair is disposed.
                    callbacks.Stop();
                }
            }
        }

        [Fact]
        public void LastValueCacheGivesTheNewestOfEachType()
        {
            using (var pair = new ChannelPair())
            {
                var cache = new GliaLastValueCache(new ChannelConnection(pair.Client));
                try
                {
                    // Before any message, each getter gives null.
                    Assert.Null(cache.GetLastHeartRate());

                    pair.Runtime.Send(new HeartRate(60));
                    pair.Runtime.Send(new HeartRate(61));
                    var eyeTracking = new EyeTracking { Timestamp = new Timestamp(1, 2, 3) };
                    var expression = new Expression { Timestamp = new Timestamp(4, 5, 6) };
                    var cognitiveLoad = new CognitiveLoad { CognitiveLoadValue = 0.5f };
                    var emgFrame = new FacialEMGFrame();
                    emgFrame.Data.Add(new FacialEMG(new System.Collections.Generic.List<double> { 1.5, 2.5 }));
                    pair.Runtime.Send(eyeTracking);
                    pair.Runtime.Send(expression);
                    pair.Runtime.Send(cognitiveLoad);
                    pair.Runtime.Send(emgFrame);

                    // The EMG frame goes last, so once it shows up the earlier messages are cached
                    // too. Of the two heart rates only 61 is kept.
                    Assert.Equal(emgFrame, Eventually(cache.GetLastEMGFrame));
                    Assert.Equal(61u, cache.GetLastHeartRate().Rate);
                    Assert.Equal(eyeTracking, cache.GetLastEyeTracking());
                    Assert.Equal(expression, cache.GetLastExpression());
                    Assert.Equal(cognitiveLoad, cache.GetLastCognitiveLoad());
                }
                finally
                {
                    cache.Stop();
                }
            }
        }

        [Fact]
        public void ValueCacheQueuesInOrderAndThrowsOnceTheConnectionFails()
        {
            using (var pair = new ChannelPair())
            {
                var connection = new ChannelConnection(pair.Client);
                var cache = new GliaValueCache(connection);
                try
                {
                    Assert.Null(cache.GetNext());

                    pair.Runtime.Send(new HeartRate(60));
                    pair.Runtime.Send(new HeartRate(61));
                    // GetNext hands out raw transport messages in arrival order; Build turns each
                    // into its type.
                    Assert.Equal(60u, connection.Build<HeartRate>(Eventually(cache.GetNext)).Rate);
                    Assert.Equal(61u, connection.Build<HeartRate>(Eventually(cache.GetNext)).Rate);
                    Assert.Null(cache.GetNext());

                    // With the runtime end closed, the client's read fails, and GetNext passes
                    // that on as TransportError.
                    pair.Runtime.Dispose();
                    Assert.Throws<TransportError>(() => Eventually(() => (object)cache.GetNext()));
                }
                finally
                {
                    cache.Stop();
                }
            }
        }
    }
}
