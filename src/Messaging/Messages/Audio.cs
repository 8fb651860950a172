using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Represents audio between products. Audio is formatted as an enclosure for SPDIF.
    /// </summary>
    public class Audio : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_AUDIO; } }
        /// <summary>
        /// Set to LatestMessageVersion by the constructor; Equals compares it, but GetHashCode
        /// leaves it out.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// The underlying buffer holding the data
        /// </summary>
        public byte[] Buffer { get; set; }

        /// <summary>
        /// The format of the buffer in the extensible format
        /// </summary>
        public WaveFormatExtensibleIEC61937 WaveFormatExtensibleIEC61937 { get; set; }

        /// <summary>
        /// The information about the sensor providing this Data
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// The timestamp at which this message was originally created (Sensor data creation)
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");


        /// <summary>
        /// Constructor.
        /// </summary>
        public Audio() : this(new byte[0], null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="buffer">The buffer containing the sample data</param>
        /// <param name="waveFormatExtensibleIEC61937">The format of the buffer</param>
        public Audio(byte[] buffer, WaveFormatExtensibleIEC61937 waveFormatExtensibleIEC61937)
        {
            // Stored by reference, not copied. A null buffer makes ToString, DataEquals and
            // GetHashCode throw, since each reads it without a null check.
            Buffer = buffer;
            // May be null. The parameterless constructor passes null, and DataEquals and
            // GetHashCode both allow for it.
            WaveFormatExtensibleIEC61937 = waveFormatExtensibleIEC61937;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the ToString() method to display an audio sample as a string.
        /// </summary>
        /// <returns>The string representation of a an audio sample.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("Audio: (");
            str.Append("Buffer=");
            // Writes every byte as two hex digits plus a space, so the text is about three times
            // the buffer length. Keep this in mind for large buffers.
            foreach (byte ch in Buffer)
            {
                str.AppendFormat("{0:x2} ", ch);
            }
            str.Append(string.Format(" {0}", WaveFormatExtensibleIEC61937));

            str.Append(")");

            return str.ToString();
        }

        /// <summary>
        /// Overrides the Equals method to compare the audio samples.
        /// </summary>
        /// <param name="obj">The audio sample to compare to.</param>
        /// <returns>True if the audio sample objects have the same data.</returns>
        public override bool Equals(object obj)
        {
            // A null argument or any other type fails the pattern match and returns false.
            if (!(obj is Audio other))
            {
                return false;
            }

            // Data fields are compared first, then sensor info, timestamp and version. Two
            // messages with the same bytes but different timestamps are not equal.
            return DataEquals(other) &&
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <summary>
        /// Equals based on data in the message
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>The checker result.</returns>
        public virtual bool DataEquals(object obj)
        {
            if (!(obj is Audio other))
            {
                return false;
            }

            // Buffers are compared element by element. The format must be null on both sides or
            // equal on both sides, so null against non-null is a mismatch.
            return
              Buffer.SequenceEqual(other.Buffer) &&
              ((WaveFormatExtensibleIEC61937 == null && other.WaveFormatExtensibleIEC61937 == null) ||
              (WaveFormatExtensibleIEC61937 != null && other.WaveFormatExtensibleIEC61937 != null &&
              EqualityComparer<WaveFormatExtensibleIEC61937>.Default.Equals(WaveFormatExtensibleIEC61937, other.WaveFormatExtensibleIEC61937)));
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 197398463;
            // Hashes the buffer's contents, as DataEquals compares them.
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Buffer);

            // A null format adds nothing, so it hashes the same as skipping this step.
            if (WaveFormatExtensibleIEC61937 != null)
                hashCode = hashCode * -1521134295 + EqualityComparer<WaveFormatExtensibleIEC61937>.Default.GetHashCode(WaveFormatExtensibleIEC61937);

            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
