/*
 * Holds one heart rate variability reading as two floats, Sdnn and Rmssd, with sensor info, a
 * timestamp and a message version. DataEquals compares the two floats, and Equals adds sensor
 * info, timestamp and version. The hash combines the floats with sensor info and timestamp.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the heart rate variability data
    /// </summary>
    public class HeartRateVariability : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// The SDNN value
        /// </summary>
        public float Sdnn { get; set; }

        /// <summary>
        /// The RMSSD value
        /// </summary>
        public float Rmssd { get; set; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_HEART_RATE_VARIABILITY; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Sdnn and Rmssd are not set here and keep the float default of 0.
        /// </summary>
        public HeartRateVariability()
        {
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        public HeartRateVariability(float sdnn, float rmssd)
        {
            Sdnn = sdnn;
            Rmssd = rmssd;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // For Sdnn 50 and Rmssd 30 this prints "HeartRateVariability: (sdnn=50; rmssd=30)";
            // float formatting follows the current culture.
            sb.AppendFormat("HeartRateVariability: (sdnn={0}; rmssd={1})", Sdnn, Rmssd);
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            HeartRateVariability other = obj as HeartRateVariability;

            // The data is compared first, so sensor info and timestamp are compared only when both
            // floats match.
            return other != null && DataEquals(other) &&
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            HeartRateVariability other = obj as HeartRateVariability;

            // Floats compare with ==, so values must match exactly, and a NaN in either field
            // makes a reading unequal even to itself.
            return other != null && Sdnn == other.Sdnn && Rmssd == other.Rmssd;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -1915625967;
            // Field order matters because each step multiplies the running value, so swapping the
            // Sdnn and Rmssd values changes the hash.
            hashCode = hashCode * -1521134295 + Sdnn.GetHashCode();
            hashCode = hashCode * -1521134295 + Rmssd.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
