/*
 * Holds an ordered, get-only list of subscription results as a versioned domain message, with
 * equality and hashing based on the list contents in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class SubscriptionResultList : IDomainType, IVersioned
    {
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public SubscriptionResultList()
        {
            SubscriptionResults = new List<SubscriptionResult>();
            MessageVersion = LatestMessageVersion;
        }

        public List<SubscriptionResult> SubscriptionResults { get; }

        public uint ABIType
        {
            get { return MessageTypes.ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST; }
        }

        public MessageVersion MessageVersion { get; set; }

        public override bool Equals(object obj)
        {
            var item = obj as SubscriptionResultList;

            if (item == null)
            {
                return false;
            }

            // The same results in a different order are not equal, and MessageVersion must be
            // non-null on this instance.
            return SubscriptionResults.SequenceEqual(item.SubscriptionResults)
                   && MessageVersion.Equals(item.MessageVersion);
        }

        /// <summary>
        /// MessageVersion is not hashed, which still keeps equal lists hashing alike.
        /// </summary>
        public override int GetHashCode()
        {
            return SequenceHash.Of(SubscriptionResults);
        }

        /// <summary>
        /// No newline follows the total, so the first result sits on the header line, and each
        /// result then ends its own line. With no results the text is just "Subscription Result
        /// List: Total 0 results".
        /// </summary>
        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendFormat("Subscription Result List: Total {0} results", SubscriptionResults.Count());

            foreach (var r in SubscriptionResults)
            {
                str.Append(r.ToString());
                str.AppendFormat(Environment.NewLine);
            }

            return str.ToString();
        }
    }
}
