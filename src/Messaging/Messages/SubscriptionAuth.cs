/*
 * Carries a subscription authorization message: a connection id, a client executable path and
 * hash, a certificate string, a list of per-subscription results, an overall status and a request
 * or response kind. It is a domain type with its own ABI type number and message version. The
 * parameterless constructor chains to the full one with empty strings, a new empty result list and
 * Unknown status and type, so none of its properties start out null.
 */
using System;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class SubscriptionAuth : IDomainType, IVersioned
    {
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");
        public string ConnectionId { get; set; }
        public string ClientExeFilePath { get; set; }
        public string ClientExeHash { get; set; }
        public string DigitalCertificate { get; set; }
        public SubscriptionResultList SubscriptionResultList { get; set; }
        /// <summary>
        /// Reuses the result-state enum nested in SubscriptionResult: Unknown, Rejected, Pending
        /// and Approved.
        /// </summary>
        public SubscriptionResult.SubscriptionResultType Status { get; set; }
        public SubscriptionAuthType Type { get; set; }

        public uint ABIType
        {
            get { return MessageTypes.ABI_MESSAGE_SUBSCRIPTION_AUTH; }
        }

        public MessageVersion MessageVersion { get; set; }

        public SubscriptionAuth() : this("", "", "", "", new SubscriptionResultList(), SubscriptionResult.SubscriptionResultType.Unknown, SubscriptionAuthType.Unknown) {}

        /// <summary>
        /// Stores every argument as given, nulls included, and keeps the result list by reference.
        /// MessageVersion always comes from LatestMessageVersion, never from a parameter.
        /// </summary>
        public SubscriptionAuth(string connectionId, string clientExeFilePath, string clientExeHash, string digitalCertificate, SubscriptionResultList subscriptionResultList, SubscriptionResult.SubscriptionResultType status, SubscriptionAuthType type)
        {
            ConnectionId = connectionId;
            ClientExeFilePath = clientExeFilePath;
            ClientExeHash = clientExeHash;
            DigitalCertificate = digitalCertificate;
            SubscriptionResultList = subscriptionResultList;
            Status = status;
            Type = type;
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Returns false for null or for an object of another type. MessageVersion.Equals is called
        /// on this instance's value, so that value must be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as SubscriptionAuth;

            if (item == null)
            {
                return false;
            }

            // The result list is compared by value through SubscriptionResultList.Equals.
            return ConnectionId == item.ConnectionId
                   && ClientExeFilePath == item.ClientExeFilePath
                   && ClientExeHash == item.ClientExeHash
                   && DigitalCertificate == item.DigitalCertificate
                   && object.Equals(SubscriptionResultList, item.SubscriptionResultList)
                   && Status == item.Status
                   && Type == item.Type
                   && MessageVersion.Equals(item.MessageVersion);
        }

        /// <summary>
        /// Requires the four strings and the result list to be non-null, because GetHashCode is
        /// called on each of them directly. MessageVersion is not hashed, which still keeps equal
        /// objects hashing alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 881127567;
            hashCode = hashCode * -1521134295 + ConnectionId.GetHashCode();
            hashCode = hashCode * -1521134295 + ClientExeFilePath.GetHashCode();
            hashCode = hashCode * -1521134295 + ClientExeHash.GetHashCode();
            hashCode = hashCode * -1521134295 + DigitalCertificate.GetHashCode();
            // The result list hashes its results in order, which matches the order-sensitive
            // comparison in Equals.
            hashCode = hashCode * -1521134295 + SubscriptionResultList.GetHashCode();
            hashCode = hashCode * -1521134295 + Status.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// The result list is written through its own ToString, which ends each result with a
        /// newline, so the text runs over several lines whenever results are present.
        /// </summary>
        public override string ToString()
        {
            var str = new System.Text.StringBuilder();
            str.AppendFormat(
                "SubscriptionAuth: (ConnectionId {0}; ClientExeFilePath {1}; ClientExeHash {2}; DigitalCertificate {3}; SubscriptionList {4}; Status {5}; Type {6})",
                ConnectionId,
                ClientExeFilePath,
                ClientExeHash,
                DigitalCertificate,
                SubscriptionResultList,
                Status,
                Type);
            return str.ToString();
        }

        /// <summary>
        /// Kinds 1 to 8 alternate as request/response pairs for auth, query, delete and import;
        /// UpdateRequest (9) has no matching response member.
        /// </summary>
        public enum SubscriptionAuthType
        {
            Unknown = 0,
            AuthRequest = 1,
            AuthResponse = 2,
            QueryRequest = 3,
            QueryResponse = 4,
            DeleteRequest = 5,
            DeleteResponse = 6,
            ImportRequest = 7,
            ImportResponse = 8,
            UpdateRequest = 9
        }
    }
}
