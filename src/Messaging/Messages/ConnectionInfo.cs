using System;
using System.Collections.Generic;


namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Message envelope to specify information for establishment of connection.
    /// This information includes the type of connection that will be established 
    /// adn the id of the connection.
    /// </summary>
    public class ConnectionInfo : IDomainType, IVersioned
    {
        /// <summary>
        /// Base ABI Type (IANA Private Number found at https://www.iana.org/assignments/igtl-port-numbers/igtl-port-numbers.xhtml)
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_CONNECTION_INFO; } }

        /// <summary>
        /// Compared in Equals but not included in the hash.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Supported connection types
        /// </summary>
        public enum ConnectionTypeT
        {
            /// <summary> 
            /// Enable unknown client.
            /// </summary>
            Unknown = 0,
            /// <summary> 
            /// Enable 1st party client.
            /// </summary>
            Client = 1,
            /// <summary> 
            /// Enable 3rd party client.
            /// </summary>
            Module = 2
        }

        /// <summary>
        /// The type of connection to be used to send/receive data.  
        /// The connection type must uniquely describe the actual type of connection
        /// and use of that connection.
        /// Used to determine where the client should connect
        /// Currently support client and module connections
        /// </summary>
        public ConnectionTypeT ConnectionType { get; set; }

        /// <summary>
        /// The connection id associated with this info.
        /// Used to uniquely determine who is sending packets.
        /// </summary>
        public string ConnectionID { get; set; }

        /// <summary>
        /// The client id associated with this info.
        /// Used to uniquely determine which client is sending packets.
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// The access key associated with this info.
        /// Used to determine the validation of connection
        /// </summary>
        public string AccessKey { get; set; }


        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionType">ConnectionType</param>
        /// <param name="connectionId">ConnectionID</param>
        /// <param name="clientId">ClientID</param>
        /// <param name="accessKey">AccessKey</param>
        public ConnectionInfo(ConnectionTypeT connectionType,
            string connectionId,
            string clientId,
            string accessKey)
        {
            // None of the arguments is validated. Null strings are allowed in both equality and
            // hashing.
            ConnectionType = connectionType;
            ConnectionID = connectionId;
            ClientID = clientId;
            AccessKey = accessKey;
            MessageVersion = LatestMessageVersion;
        }


        /// <summary>
        /// Equals method to compare the ConnectionInfo
        /// </summary>
        /// <param name="other">The ConnectionInfo to be compared</param>
        /// <returns>Compare the results</returns>
        public bool Equals(ConnectionInfo other)
        {
            // Uses ordinal string equality, which also matches null against null. AccessKey is
            // compared but never printed by ToString.
            return other != null &&
                ConnectionType == other.ConnectionType &&
                ConnectionID == other.ConnectionID &&
                ClientID == other.ClientID &&
                AccessKey == other.AccessKey &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <summary>
        /// Equals method to compare the obj
        /// </summary>
        /// <param name="obj">The obj to be compared</param>
        /// <returns>Compare the results</returns>
        public override bool Equals(object obj)
        {
            // as returns null for other types, so the pattern fails and the result is false.
            return obj as ConnectionInfo is ConnectionInfo other && Equals(other);
        }

        /// <summary>
        /// ToString method of ConnectionInfo
        /// </summary>
        /// <returns>The messages in terms of string through ConnectionInfo</returns>
        public override string ToString()
        {
            // AccessKey and ClientID are left out of the text.
            return "ConnectionInfo for connection: " + ConnectionID +
               " connectionType " + ConnectionType.ToString();
        }

        /// <summary>
        /// Computes a hash code for a given ConnectionInfo
        /// </summary>
        /// <returns>The computed hash code</returns>
        public override int GetHashCode()
        {
            var hashCode = -782669308;
            // ABIType is the constant 34 and only shifts the hash. MessageVersion is not hashed,
            // although Equals compares it.
            hashCode = hashCode * -1521134295 + ABIType.GetHashCode();
            hashCode = hashCode * -1521134295 + ConnectionType.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ConnectionID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ClientID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AccessKey);
            return hashCode;
        }
    }
}
