using System;
using System.Text;
using Google.Protobuf;

namespace IXVEVO.Cylaria.Messaging.Messages
{    
    /// <summary>
    /// Contains the DataVaultAction
    /// </summary>
    public sealed class DataVaultAction : IDomainType, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// These numeric values are sent as the action code. Renumbering or reordering them changes
        /// what the other side receives.
        /// </summary>
        public enum DataVaultActionType : int
        {
            //do not change the enum assume it is a protocol!!
            Unknown = 0,
            Start_Recording = 1,
            Stop_Recording = 2,
        };

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_DATA_VAULT_ACTION; } }

        /// <summary>
        /// A public field rather than a property; Equals, GetHashCode and ToString all read it
        /// directly.
        /// </summary>
        public DataVaultActionType m_action;

        /// <summary>
        /// The version of the message
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Constuctor for the message.
        /// </summary>
        public DataVaultAction(DataVaultActionType action)
        {
            // Any int cast to the enum is accepted here, including values outside the listed
            // names.
            m_action = action;
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public bool Equals(DataVaultAction other)
        {
            // Actions match on action and version only.
            return other != null &&
(m_action == other.m_action &&
                    MessageVersion.Equals(other.MessageVersion));
        }

        /// <inheritdoc/>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
                return false;

            // A reference match returns true before the exact type test runs.
            if (ReferenceEquals(this, obj))
                return true;

            // An exact runtime type test: only another DataVaultAction can be equal.
            if (obj.GetType() != this.GetType())
                return false;

            return Equals((DataVaultAction)obj);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -86090578;
            // The action is hashed as its enum value. ABIType then adds the constant 31.
            hashCode = hashCode * -1521134295 + m_action.GetHashCode();
            hashCode = hashCode * -1521134295 + ABIType.GetHashCode();
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder StrBuilder = new StringBuilder();
            StrBuilder.AppendFormat("DataVaultAction: {0}", m_action.ToString());
            return StrBuilder.ToString();
        }
    }
}
