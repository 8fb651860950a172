using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Represents an audio frame between products. Audio may be raw sample data or
    /// be formatted for transport.
    /// </summary>
    public class AudioFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_AUDIO_FRAME; } }
        /// <summary>
        /// Set by the constructor. Equals compares it.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// List of audio samples making an audio frame
        /// </summary>
        public List<Audio> Data { get; }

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
        public AudioFrame()
        {
            // Data has a getter only, so callers fill this same list and cannot replace it.
            Data = new List<Audio>();
            SensorInfo = new SensorInfo();
            WaveFormatExtensibleIEC61937 = null;
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the Equals method to compare the audio samples.
        /// </summary>
        /// <param name="obj">The audio sample to compare to.</param>
        /// <returns>True if the audio sample objects have the same data.</returns>
        public override bool Equals(object obj)
        {
            // Only samples, timestamp and version are compared. The frame-level format and
            // SensorInfo are not part of equality.
            if (!(obj is AudioFrame other))
            {
                return false;
            }

            // SequenceEqual calls Audio.Equals on each element, so per-sample timestamps and
            // sensor info count too.
            return
              Data.SequenceEqual(other.Data) &&
              EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
              MessageVersion.Equals(other.MessageVersion);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 893524316;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <summary>
        /// Equals based on data in the message
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>The checker result.</returns>
        public virtual bool DataEquals(object obj)
        {
            bool result = false;
        
            // Frames with different sample counts are never data-equal. Two empty frames are
            // data-equal.
            if (obj is AudioFrame other && Data.Count == other.Data.Count)
            {
                // Assume everything is equal, then set to false if there is any mismatch.
                result = true;
                for (int i = 0; i < Data.Count; i++)
                {
                    // Compares data only, ignoring per-sample timestamps. The loop keeps going
                    // after the first mismatch.
                    result &= Data[i].DataEquals(other.Data[i]);
                }
            }

            return result;
        }

        /// <summary>
        /// Overrides the ToString() method to displaya an audio frame as a string.
        /// </summary>
        /// <returns>The string representation of an audio frame.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("AudioFrame: (");

            // Each sample is written in full, including its hex buffer dump, followed by a space.
            foreach (var audio in Data)
            {
                str.Append(audio.ToString());
                str.Append(" ");
            }
            str.Append(")");

            return str.ToString();
        }
    }
}
