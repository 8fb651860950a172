/*
 * Holds an ordered list of subscriptions as a versioned domain message. The list property has no
 * setter, so callers add to the list the constructor creates, and a nested collection initializer
 * fills it through Add. Equality and hashing follow the list contents in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class SubscriptionList : IDomainType, IVersioned
    {
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public SubscriptionList()
        {
            Subscriptions = new List<Subscription>();
            MessageVersion = LatestMessageVersion;
        }

        public List<Subscription> Subscriptions { get; }

        public uint ABIType
        {
            get { return MessageTypes.ABI_MESSAGE_SUBSCRIPTION_LIST; }
        }

        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Builds a list with a single subscription whose message type is 0 and whose strings,
        /// including the version semantic text, are all empty.
        /// </summary>
        public static SubscriptionList GetSubscriptionListToAll()
        {
            var unsubscribedTopic = new Subscription(0, "", "", "", "", new MessageVersionSemantic(""));

            return new SubscriptionList
            {
                Subscriptions = { unsubscribedTopic }
            };
        }

        /// <summary>
        /// Order matters, so the same subscriptions in a different order are not equal;
        /// MessageVersion must be non-null on this instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as SubscriptionList;

            if (item == null)
            {
                return false;
            }

            return Subscriptions.SequenceEqual(item.Subscriptions) && MessageVersion.Equals(item.MessageVersion);
        }

        /// <summary>
        /// Hashes only the subscriptions and not MessageVersion, so equal lists still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return SequenceHash.Of(Subscriptions);
        }

        /// <summary>
        /// Writes a header line and then one line per subscription; an empty list gives only
        /// "Subscription List:" and a newline.
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendFormat("Subscription List:");
            str.AppendFormat(Environment.NewLine);

            foreach (var sub in Subscriptions)
            {
                str.Append(sub.ToString());
                str.AppendFormat(Environment.NewLine);
            }

            return str.ToString();
        }
    }
}
