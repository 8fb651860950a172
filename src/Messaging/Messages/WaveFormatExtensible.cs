/*
 * Extends a WaveFormatEx header with a sample value, a channel mask and a subformat string, and
 * compares all four members by value. Equality hands the nested header to WaveFormatEx's own
 * Equals through the default comparer, and the hash folds in that header's hash, so the equality
 * and hashing of both classes must stay consistent. WaveFormatExtensibleIEC61937 nests this type
 * in turn.
 */
using System;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class WaveFormatExtensible
    {
        public WaveFormatEx WaveFormatEx { get; set; }
        public UInt16 Samples { get; set; }
        public UInt32 ChannelMask { get; set; }
        public string SubFormat { get; set; }

        /// <summary>
        /// The default instance holds a new zeroed header and an empty SubFormat rather than nulls,
        /// and it differs from an instance whose SubFormat is null, because string == treats empty
        /// and null as different.
        /// </summary>
        public WaveFormatExtensible() : this(new WaveFormatEx(), 0, 0, string.Empty) { }

        public WaveFormatExtensible(WaveFormatEx waveFormatEx, UInt16 samples, UInt32 channelMask, string subFormat)
        {
            WaveFormatEx = waveFormatEx;
            Samples = samples;
            ChannelMask = channelMask;
            SubFormat = subFormat;
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            builder.Append($"WaveFormatExtensible: (WaveFormatEx={WaveFormatEx} Samples={Samples} ChannelMask={ChannelMask} SubFormat={SubFormat})");
            return builder.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is WaveFormatExtensible && DataEquals(obj);
        }

        public virtual bool DataEquals(object obj)
        {
            var rhs = obj as WaveFormatExtensible;
            // Two null headers count as equal, while a null on only one side gives false;
            // SubFormat is compared ordinally and case-sensitively.
            return rhs != null && ((WaveFormatEx == null && rhs.WaveFormatEx == null) || (WaveFormatEx != null && rhs.WaveFormatEx != null && EqualityComparer<WaveFormatEx>.Default.Equals(WaveFormatEx, rhs.WaveFormatEx)))
                && Samples == rhs.Samples && ChannelMask == rhs.ChannelMask && SubFormat == rhs.SubFormat;
        }

        public override int GetHashCode()
        {
            var hashCode = 197398511;
            // Null members are skipped rather than hashed; equal objects have the same nulls, so
            // their hashes still agree.
            if (WaveFormatEx != null)
            {
                hashCode = hashCode * -1521134295 + EqualityComparer<WaveFormatEx>.Default.GetHashCode(WaveFormatEx);
            }
            hashCode = hashCode * -1521134295 + Samples.GetHashCode();
            hashCode = hashCode * -1521134295 + ChannelMask.GetHashCode();
            if (SubFormat != null)
            {
                hashCode = hashCode * -1521134295 + SubFormat.GetHashCode();
            }
            return hashCode;
        }
    }
}
