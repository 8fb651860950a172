using System;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Module control signal class.
    /// </summary>
    public class ModuleControlSignal : IDomainType, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The abi type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_MODULE_CONTROL_SIGNAL;

        /// <summary>
        /// Signal types for ModuleControlSignal.
        /// </summary>
        public enum ModuleControlSignalType { Unknown, Ready, Stop };

        /// <summary>
        /// Signal.
        /// </summary>
        public ModuleControlSignalType Signal { get; set; }

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.ModuleControlSignal"/> class.
        /// </summary>
        /// <param name="signal">Signal.</param>
        public ModuleControlSignal(ModuleControlSignalType signal)
        {
            // The signal is not range-checked, so any integer cast to the enum is stored as it is.
            Signal = signal;
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="ModuleControlSignal"/>.</summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="ModuleControlSignal"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="ModuleControlSignal"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // MessageVersion is compared as well as the signal, so the same signal at another
            // version is not equal.
            return obj is ModuleControlSignal msg &&
                   Signal == msg.Signal &&
                   MessageVersion.Equals(msg.MessageVersion);
        }

        /// <summary>Serves as a hash function for a <see cref="ModuleControlSignal"/> object.</summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode()
        {
            // The hash uses only Signal, a subset of what Equals compares, so equal objects still
            // get equal hashes.
            return -2002997103 + Signal.GetHashCode();
        }
    }
}
