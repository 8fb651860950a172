using System.Collections.Generic;
using IXVEVO.Cylaria.Messaging;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Collects subscriptions and hands them out as one list per Build call.
    /// </summary>
    public class SubscriptionBuilder
    {
        protected SubscriptionList subs;

        public SubscriptionBuilder()
        {
            subs = new SubscriptionList();
        }

        public void Add(uint messageType, string id, string subid, string location, MessageVersionSemantic versionSemantic)
        {
            // The second constructor argument is always empty for subscriptions added here.
            var sub = new Subscription(messageType, "", id, subid, location, versionSemantic);
            subs.Subscriptions.Add(sub);
        }

        public SubscriptionList Build()
        {
            // Swap in a fresh list so later Add calls never change a list that was already
            // returned.
            var rv = subs;
            subs = new SubscriptionList();
            return rv;
        }

        /// <summary>
        /// Only "1.0.0" yields entries; any other version, including an empty one, returns an empty
        /// list with no MessageVersion set.
        /// </summary>
        public static SubscriptionList GetDefaultSubscriptionListForABI(string version)
        {
            var protoSubs = new SubscriptionList();

            if (version == "1.0.0")
            {
                protoSubs.MessageVersion = new IXVEVO.Cylaria.Messaging.MessageVersion("1.0.0");

                var messages = new List<uint>();
                messages.Add(3u);
                messages.Add(9u);
                messages.Add(16u);
                messages.Add(18u);
                messages.Add(21u);
                messages.Add(22u);
                messages.Add(26u);
                messages.Add(27u);
                messages.Add(28u);
                messages.Add(29u);
                messages.Add(30u);
                messages.Add(32u);
                messages.Add(36u);
                messages.Add(37u);
                messages.Add(38u);
                messages.Add(39u);

                // The version equals "1.0.0" at this point, so this constructor cannot throw.
                var ver = new IXVEVO.Cylaria.Messaging.MessageVersion(version);
                var semantic = new MessageVersionSemantic("1.0.0");
                foreach (var mtype in messages)
                {
                    protoSubs.MessageVersion = ver;
                    // Default subscriptions leave id, subid and location empty.
                    protoSubs.Subscriptions.Add(new Subscription(mtype, "", "", "", "", semantic));
                }

                return protoSubs;
            }

            return protoSubs;
        }
    }
}
