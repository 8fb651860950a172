using System;
using Google.Protobuf;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the ConnectionStatus
    /// </summary>
    public class ConnectionStatusSignal : IDomainType, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_CONNECTION_STATUS_SIGNAL; } }

        /// <summary>
        /// The version of the message
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// The different statuses
        /// </summary>
        public enum ConnectionStatus : int
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Invalid = 0,

            /// <summary>
            /// Connected
            /// </summary>
            Connected = 1,

            /// <summary>
            /// Disconnected
            /// </summary>
            Disconnected = 2,
        };

        /// <summary>
        /// Constuctor for the message.
        /// </summary>
        public ConnectionStatusSignal(ConnectionStatus status, string id)
        {
            // Status and Id are stored exactly as given; neither is checked here, so Id may be
            // null.
            Status = status;
            Id = id;
            // New messages are always stamped with the latest version, which Equals then compares.
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Contains the status
        /// </summary>
        public ConnectionStatus Status { get; set; }

        /// <summary>
        /// Contains the ID 
        /// </summary>
        public string Id { get; set; }

        /// <inheritdoc/>
        public override bool Equals(System.Object obj)
        {
            // Two signals are equal only when status, id and message version all match. A null or
            // foreign object yields false through the type test.
            return obj is ConnectionStatusSignal &&
                Status == ((ConnectionStatusSignal)obj).Status &&
                Id == ((ConnectionStatusSignal)obj).Id && 
                this.MessageVersion.Equals(((ConnectionStatusSignal)obj).MessageVersion);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash combines status and id by multiplying and adding in unchecked int
            // arithmetic, so overflow wraps instead of throwing. The default string comparer
            // returns a fixed value for a null Id.
            var hashCode = -696813465;
            hashCode = hashCode * -1521134295 + Status.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            return hashCode;
        }

    }
}
