/*
 * Wraps a WaveFormatExtensible together with an encoded sample rate, an encoded channel count and
 * an average byte rate, forming the outer level of a three-deep format object. Equals, GetHashCode
 * and ToString each recurse into the nested WaveFormatExtensible and through it into WaveFormatEx,
 * so a change at any level alters comparison and output here.
 */
using System;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    // https://docs.microsoft.com/en-us/windows-hardware/drivers/audio/representing-formats-for-iec-61937-transmissions
    public class WaveFormatExtensibleIEC61937
    {
        public WaveFormatExtensible WaveFormatExtensible { get; set; }
        public UInt32 EncodedSamplesPerSec { get; set; }
        public UInt32 EncodedChannelCount { get; set; }
        /// <summary>
        /// This value is separate from the nested WaveFormatEx.AvgBytesPerSec, and each is compared
        /// on its own, so equal objects must match in both.
        /// </summary>
        public UInt32 AverageBytesPerSec { get; set; }

        /// <summary>
        /// The default builds a full zeroed chain: this wrapper, a WaveFormatExtensible and its
        /// WaveFormatEx, with an empty SubFormat.
        /// </summary>
        public WaveFormatExtensibleIEC61937() : this(new WaveFormatExtensible(), 0, 0, 0) { }

        public WaveFormatExtensibleIEC61937(WaveFormatExtensible waveFormatExtensible, UInt32 encodedSamplesPerSec, UInt32  encodedChannelCount, UInt32 averageBytesPerSec)
        {
            WaveFormatExtensible = waveFormatExtensible;
            EncodedSamplesPerSec = encodedSamplesPerSec;
            EncodedChannelCount = encodedChannelCount;
            AverageBytesPerSec = averageBytesPerSec;
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            // The nested ToString calls produce text such as WaveFormatExtensibleIEC61937:
            // (WaveFormatExtensible=WaveFormatExtensible: (WaveFormatEx=WaveFormat: (...) ...)
            // ...), and a null member appears as empty text.
            builder.Append($"WaveFormatExtensibleIEC61937: (WaveFormatExtensible={WaveFormatExtensible} EncodedSamplesPerSec={EncodedSamplesPerSec} EncodedChannelCount={EncodedChannelCount} AverageBytesPerSec={AverageBytesPerSec})");
            return builder.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is WaveFormatExtensibleIEC61937 && DataEquals(obj);
        }

        public virtual bool DataEquals(object obj)
        {
            var rhs = obj as WaveFormatExtensibleIEC61937;
            // A null nested format on both sides counts as equal; otherwise the comparison
            // recurses through WaveFormatExtensible.Equals.
            return rhs != null && ((WaveFormatExtensible == null && rhs.WaveFormatExtensible == null) || (WaveFormatExtensible != null && rhs.WaveFormatExtensible != null && EqualityComparer<WaveFormatExtensible>.Default.Equals(WaveFormatExtensible, rhs.WaveFormatExtensible)))
                && EncodedSamplesPerSec == rhs.EncodedSamplesPerSec && EncodedChannelCount == rhs.EncodedChannelCount && AverageBytesPerSec == rhs.AverageBytesPerSec;
        }

        public override int GetHashCode()
        {
            var hashCode = 197398507;
            // A null nested format adds nothing to the hash, which matches the both-null case in
            // DataEquals.
            if (WaveFormatExtensible != null)
            {
                hashCode = hashCode * -1521134295 + EqualityComparer<WaveFormatExtensible>.Default.GetHashCode(WaveFormatExtensible);
            }
            hashCode = hashCode * -1521134295 + EncodedSamplesPerSec.GetHashCode();
            hashCode = hashCode * -1521134295 + EncodedChannelCount.GetHashCode();
            hashCode = hashCode * -1521134295 + AverageBytesPerSec.GetHashCode();
            return hashCode;
        }
    }
}
