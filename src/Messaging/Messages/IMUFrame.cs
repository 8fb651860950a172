using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Represents multiple inertial measurement unit samples (AHRS data).
    /// </summary>
    public class IMUFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the data portion of this class (individual sensor samples)
        /// </summary>
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.IMU"/>
        public List<IMU> Data { get; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.MessageTypes"/>
        /// </summary>
        /// <value>The ABI type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_IMU_FRAME;

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.IMUFrame"/> class.
        /// </summary>
        public IMUFrame()
        {
            Data = new List<IMU>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // SequenceEqual calls the full IMU.Equals on each item, so item timestamps and sensor
            // info count, and so does their order.
            return obj is IMUFrame f &&
                   Data.SequenceEqual(f.Data) &&
                   EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, f.SensorInfo) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, f.Timestamp) &&
                   MessageVersion.Equals(f.MessageVersion);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -1422760398;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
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
            // This starts false, so a non-frame argument or frames of different lengths give false
            // without looking at any sample.
            bool equals = false;

            if (obj is IMUFrame f)
            {
                // Checking the count first keeps the loop below from indexing past the end of the
                // other list.
                if (Data.Count == f.Data.Count)
                {
                    equals = true;

                    for (int i = 0; i < Data.Count; i++)
                    {
                        // There is no early exit, so every pair is compared even after a mismatch;
                        // two empty frames are equal.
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
            builder.Append("IMUFrame: (");
            // string.Join prints each sample through IMU.ToString, separated by commas.
            builder.Append(string.Join(", ", Data));
            builder.Append(")");
            return builder.ToString();
        }
    }
}
