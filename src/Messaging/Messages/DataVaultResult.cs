/*
 * Carries the outcome of a recording request: a result code, an error code and an optional session
 * id, sent as its own message type with a version. Both enums are wire values, so their numbers
 * must stay fixed. Equality needs all three fields and the version to match. The hash is built
 * from the same three fields plus the constant type id.
 */
using System;
using System.Text;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Messages
{    
    /// <summary>
    /// Contains the DataVaultResult
    /// </summary>
    public sealed class DataVaultResult : IDomainType, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public enum DataVaultResultType : int
        {
            //do not change the enum assume it is a protocol!!
            Unknown = 0,
            Recording_Started = 1,
            Recording_Start_Rejected = 2,
            Recording_Stopped = 3,
            Recording_Stop_Rejected = 4,
            Recording_Error = 5, // This is for when a Recording stopped unexpectedly
        };

        public enum DataVaultResultErrorType : int
        {
            //do not change the enum assume it is a protocol!!
            Unknown_Error = 0,
            /// <summary>
            /// Success is itself a member of the error enum, so a successful outcome is reported as
            /// Success_No_Error and not by an absent error; 0 means the error is unknown.
            /// </summary>
            Success_No_Error = 1,
            Invalid_License_Error = 2,
            Connection_Failed_Error = 3,
            Connection_Negotiating_Error = 4,
            Recording_Has_Already_Started_Error = 5,
            Recording_Has_Not_Started_Error = 6,
            Recording_Sop_No_Persmission_Error = 7,
        };

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_DATA_VAULT_RESULT; } }

        public DataVaultResultType m_result;
        public DataVaultResultErrorType m_error;
        public string m_sessionId;

        /// <summary>
        /// The version of the message
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Constuctor for the message.
        /// </summary>
        public DataVaultResult(DataVaultResultType result, DataVaultResultErrorType error, string sessionId = "")
        {
            // sessionId defaults to an empty string when not given, so a result without a session
            // compares equal only to others that also carry an empty id.
            m_result = result;
            m_error = error;
            m_sessionId = sessionId;
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public bool Equals(DataVaultResult other)
        {
            return other != null &&
(m_result == other.m_result &&
                        m_error == other.m_error &&
                        m_sessionId == other.m_sessionId &&
                    MessageVersion.Equals(other.MessageVersion));
        }

        /// <inheritdoc/>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;

            // A reference match skips the field comparison; the exact-type check then keeps any
            // other type from reaching the cast.
            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != this.GetType())
                return false;

            return Equals((DataVaultResult)obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -2128949266;
            hashCode = hashCode * -1521134295 + m_result.GetHashCode();
            hashCode = hashCode * -1521134295 + m_error.GetHashCode();
            // ABIType is the same for every instance, so it only shifts the hash by a fixed
            // amount.
            hashCode = hashCode * -1521134295 + ABIType.GetHashCode();
            hashCode = hashCode * -1521134295 + m_sessionId.GetHashCode();
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder StrBuilder = new StringBuilder();
            // For example, Recording_Started, Success_No_Error and session "s1" print as
            // "DataVaultResult: Result: Recording_Started Error: Success_No_Error SessionID: s1".
            StrBuilder.AppendFormat("DataVaultResult: Result: {0} Error: {1} SessionID: {2}", m_result.ToString(), m_error.ToString(), m_sessionId);
            return StrBuilder.ToString();
        }
    }
}
