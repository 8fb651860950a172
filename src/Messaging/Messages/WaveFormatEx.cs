/*
 * Holds six numeric audio format fields as settable properties and compares them by value. Equals
 * and GetHashCode read the same six fields, so instances with matching values compare equal and
 * hash alike, and they can serve as dictionary keys as long as they are not changed afterwards.
 * The parameterless constructor passes zeros to the full constructor. WaveFormatExtensible nests
 * an instance and relies on this equality.
 */
using System;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class WaveFormatEx
    {
        public UInt16 FormatTag { get; set; }
        public UInt16 Channels { get; set; }
        public UInt32 SamplesPerSec { get; set; }
        public UInt32 AvgBytesPerSec { get; set; }
        public UInt16 BlockAlign { get; set; }
        public UInt16 BitsPerSample { get; set; }

        public WaveFormatEx() : this(0, 0, 0, 0, 0, 0) { }

        public WaveFormatEx(UInt16 formatTag, UInt16 channels, UInt32 samplesPerSec, UInt32 avgBytesPerSec, UInt16 blockAlign, UInt16 bitsPerSample)
        {
            FormatTag = formatTag;
            Channels = channels;
            SamplesPerSec = samplesPerSec;
            AvgBytesPerSec = avgBytesPerSec;
            BlockAlign = blockAlign;
            BitsPerSample = bitsPerSample;
        }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            // A default instance renders as WaveFormat: (FormatTag=0 Channels=0 SamplesPerSec=0
            // AvgBytesPerSec=0 BlockAlign=0 BitsPerSample=0), with the label WaveFormat rather
            // than the class name.
            builder.Append($"WaveFormat: (FormatTag={FormatTag} Channels={Channels} SamplesPerSec={SamplesPerSec} AvgBytesPerSec={AvgBytesPerSec} BlockAlign={BlockAlign} BitsPerSample={BitsPerSample})");
            return builder.ToString();
        }

        public override bool Equals(object obj)
        {
            // The is test also accepts subclasses, and DataEquals then compares field by field,
            // returning false for null.
            return (obj is WaveFormatEx && DataEquals(obj));
        }

        public virtual bool DataEquals(object obj)
        {
            var rhs = obj as WaveFormatEx;
            return rhs != null && FormatTag == rhs.FormatTag && Channels == rhs.Channels && SamplesPerSec == rhs.SamplesPerSec && AvgBytesPerSec == rhs.AvgBytesPerSec
                && BlockAlign == rhs.BlockAlign && BitsPerSample == rhs.BitsPerSample;
        }

        public override int GetHashCode()
        {
            var hashCode = 197398461;
            // Each field is folded in by multiply-then-add, so the order of the fields affects the
            // result.
            hashCode = hashCode * -1521134295 + FormatTag.GetHashCode();
            hashCode = hashCode * -1521134295 + Channels.GetHashCode();
            hashCode = hashCode * -1521134295 + SamplesPerSec.GetHashCode();
            hashCode = hashCode * -1521134295 + AvgBytesPerSec.GetHashCode();
            hashCode = hashCode * -1521134295 + BlockAlign.GetHashCode();
            hashCode = hashCode * -1521134295 + BitsPerSample.GetHashCode();
            return hashCode;
        }
    }
}
