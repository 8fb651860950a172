using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// More descriptive type for a collection of PPG data.
    /// </summary>
    public class PPGFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the data portion of this class (individual sensors)
        /// <seealso cref="PPG"/>
        /// </summary>
        public List<PPG> Data { get; }

        /// <summary>
        /// Current being used to driver PPG measurement readings
        /// </summary>
        public List<uint> LEDCurrents { get; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The ABI type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_PPG_FRAME;

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PPGFrame"/> class.
        /// </summary>
        public PPGFrame()
        {
            // Data and LEDCurrents are get-only, so callers fill these lists rather than replace
            // them.
            Data = new List<PPG>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            LEDCurrents = new List<uint>();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // SensorInfo is not part of this comparison, unlike the single-sample types, so frames
            // from different sensors can be equal.
            return obj is PPGFrame f &&
                   Data.SequenceEqual(f.Data) &&
                   LEDCurrents.SequenceEqual(f.LEDCurrents) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, f.Timestamp) &&
                   MessageVersion.Equals(f.MessageVersion);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -375712884;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + SequenceHash.Of(LEDCurrents);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <summary>
        /// Overrides the base object implementation of this method to check only the data (excludes sensor info, timestamp, message version, etc.)
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>true if the underlying data values are equal, false otherwise</returns>
        public virtual bool DataEquals(object obj)
        {
            // This stays false unless the other object is a PPGFrame with the same number of
            // samples.
            bool equals = false;

            if (obj is PPGFrame f)
            {
                if (Data.Count == f.Data.Count)
                {
                    equals = true;
                    // The LED currents must match in order as well as the sample values, even
                    // though only the sample count is checked first.
                    equals &= f.LEDCurrents.SequenceEqual(LEDCurrents);
                    for (int i = 0; i < Data.Count; i++)
                    {
                        // Every pair is compared even after a mismatch; two empty frames with
                        // equal currents are equal.
                        equals &= Data[i].DataEquals(f.Data[i]);
                    }
                }
            }

            return equals;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("PPGFrame: (");
            builder.Append(string.Join(", ", Data));
            builder.Append(")");
            return builder.ToString();
        }
    }
}
