/*
 * Holds a request that names one connection whose information is wanted. It stores that connection
 * as a string and tags it with its own message type number and a version. The constructor takes a
 * ConnectionIdentifier and keeps its string form. The property setter accepts a raw string only
 * when ConnectionIdentifier.isConnectionIdentifier approves it, and otherwise throws
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class ConnectionInfoQuery : IDomainType, IVersioned
    {
        private string m_requestedConnectionInfo;

        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public string RequestedConnectionInfo
        {
            get => m_requestedConnectionInfo;
            set
            {
                if (!ConnectionIdentifier.isConnectionIdentifier(value))
                {
                    throw new ArgumentException("toQuery must be a connection Id");
                }
                m_requestedConnectionInfo = value;
            }
        }

        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_CONNECTION_INFO_QUERY; } }

        public ConnectionInfoQuery(
            ConnectionIdentifier requestedConnectionInfo)
        {
            if(requestedConnectionInfo == null)
            {
                throw new ArgumentNullException("Cannot query with null connectionIdentifier");
            }
            // The field is written directly, so the setter's check is not applied to this value.
            m_requestedConnectionInfo = requestedConnectionInfo.ToString();
            MessageVersion = LatestMessageVersion;
        }

        public MessageVersion MessageVersion { get; set; }

        public bool Equals(ConnectionInfoQuery other)
        {
            // Two queries are equal only when both the connection string and the message version
            // match.
            return other != null &&
                (RequestedConnectionInfo == other.RequestedConnectionInfo &&
                MessageVersion.Equals(other.MessageVersion));
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ConnectionInfoQuery && Equals((ConnectionInfoQuery)obj);
        }

        public override string ToString()
        {
            return "ConnectionInfoQuery for connection: " + m_requestedConnectionInfo;
        }

        public override int GetHashCode()
        {
            var hashCode = 1471992977;
            // ABIType is the same constant for every instance, so the hash varies only with the
            // connection string; equal queries share that string and therefore share the hash.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(RequestedConnectionInfo);
            hashCode = hashCode * -1521134295 + ABIType.GetHashCode();
            return hashCode;
        }
    }
}
