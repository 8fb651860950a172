using System.Linq;

using IXVEVO.Cylaria.Messaging.Messages;
using Xunit;

using Result = IXVEVO.Cylaria.Messaging.Messages.SubscriptionResult;

namespace IXVEVO.Cylaria.Tests
{
    public class SubscriptionTests
    {
        [Fact]
        public void BuilderHandsOutEachListOnce()
        {
            var builder = new SubscriptionBuilder();
            builder.Add(MessageTypes.ABI_MESSAGE_HEART_RATE, "id", "sub", "left", new MessageVersionSemantic("^1.0.0"));

            // Build hands out the collected list and starts a new one, so a second Build is empty.
            var built = builder.Build();
            var subscription = Assert.Single(built.Subscriptions);
            Assert.Equal(new SensorInfo(new SensorDeviceId("id", "sub"), "left"), subscription.SensorInfo);
            Assert.Empty(builder.Build().Subscriptions);
        }

        [Fact]
        public void DefaultListIsGivenForAbi100Only()
        {
            var defaults = SubscriptionBuilder.GetDefaultSubscriptionListForABI("1.0.0");
            // Only ABI 1.0.0 has a default list: 16 entries, each satisfied by 1.0.0. Any other
            // version gives an empty list.
            Assert.Equal(16, defaults.Subscriptions.Count);
            Assert.All(defaults.Subscriptions, s => Assert.True(s.VersionSemantic.IsSatisfied("1.0.0")));
            Assert.Empty(SubscriptionBuilder.GetDefaultSubscriptionListForABI("1.2.0").Subscriptions);
        }

        [Fact]
        public void Abi100SendsTheApprovedSubscriptionsAndAnswersLocally()
        {
            using (var pair = new ChannelPair("1.0.0"))
            {
                var builder = new SubscriptionBuilder();
                builder.Add(MessageTypes.ABI_MESSAGE_HEART_RATE, "", "", "", new MessageVersionSemantic("^1.0.0"));
                // Under ABI 1.0.0 the client filters the list. Entries are sent only if the type
                // is supported and the range admits 1.0.0 (null admits it), and their version
                // becomes "1.0.0".
                builder.Add(MessageTypes.ABI_MESSAGE_EYE_TRACKING, "", "", "", null);
                builder.Add(MessageTypes.ABI_MESSAGE_EXPRESSION, "", "", "", new MessageVersionSemantic(">=2.0.0"));
                builder.Add(MessageTypes.ABI_MESSAGE_AUDIO, "", "", "", null);

                Assert.True(pair.Client.Send(builder.Build()));

                var sent = pair.Runtime.Build<SubscriptionList>(pair.Runtime.Receive(5000));
                Assert.Equal(new[] { MessageTypes.ABI_MESSAGE_HEART_RATE, MessageTypes.ABI_MESSAGE_EYE_TRACKING },
                    sent.Subscriptions.Select(s => s.MessageType));
                Assert.All(sent.Subscriptions, s => Assert.Equal("1.0.0", s.VersionSemantic.ToString()));

                // The runtime never answered: the client builds the result list itself, one result
                // per added entry and in the same order.
                var answer = pair.Client.Receive(100);
                Assert.Equal(MessageTypes.ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST, answer.Header.MessageType);
                var results = pair.Client.Build<SubscriptionResultList>(answer).SubscriptionResults;
                Assert.Equal(new[]
                {
                    (Result.SubscriptionResultType.Approved, Result.SubscriptionResultErrorType.LegacySubscriptionNotChecked),
                    (Result.SubscriptionResultType.Approved, Result.SubscriptionResultErrorType.LegacySubscriptionNotChecked),
                    (Result.SubscriptionResultType.Rejected, Result.SubscriptionResultErrorType.SpecifiedVersionNotAvailableError),
                    (Result.SubscriptionResultType.Rejected, Result.SubscriptionResultErrorType.MessageNotSupported),
                }, results.Select(r => (r.Result, r.Error)));
            }
        }

        [Fact]
        public void OtherAbiSendsTheListAsItIs()
        {
            using (var pair = new ChannelPair("1.2.0"))
            {
                var builder = new SubscriptionBuilder();
                builder.Add(MessageTypes.ABI_MESSAGE_AUDIO, "", "", "", new MessageVersionSemantic("^1.0.0"));
                builder.Add(MessageTypes.ABI_MESSAGE_HEART_RATE, "", "", "", null);

                Assert.True(pair.Client.Send(builder.Build()));

                var sent = pair.Runtime.Build<SubscriptionList>(pair.Runtime.Receive(5000));
                Assert.Equal(new[] { MessageTypes.ABI_MESSAGE_AUDIO, MessageTypes.ABI_MESSAGE_HEART_RATE },
                    sent.Subscriptions.Select(s => s.MessageType));
                // A null range goes out as an empty string, and no local answer follows.
                Assert.Equal(new[] { "^1.0.0", "" }, sent.Subscriptions.Select(s => s.VersionSemantic.ToString()));
                Assert.Null(pair.Client.Receive(100));
            }
        }
    }
}
