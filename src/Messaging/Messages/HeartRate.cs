/*
 * Holds one heart-rate reading as an unsigned integer, with sensor info, a timestamp and a message
 * version. DataEquals compares only the rate. Equals requires that plus matching sensor info,
 * timestamp and version. The hash is built from the rate, sensor info and timestamp.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the heartrate data
    /// </summary>
    public class HeartRate : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// The heartrate value
        /// </summary>
        public uint Rate { get; set; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_HEART_RATE; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Both constructors give each instance its own new SensorInfo and Timestamp, so no two
        /// messages start out sharing those objects.
        /// </summary>
        public HeartRate()
        {
            Rate = 0;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        public HeartRate(uint rate)
        {
            Rate = rate;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // A rate of 72 prints as "HeartRate: (Rate=72;)".
            sb.AppendFormat("HeartRate: (Rate={0};)", Rate);
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            HeartRate other = obj as HeartRate;

            // DataEquals is virtual, so an override in a subclass changes what Equals treats as
            // equal data.
            return other != null && DataEquals(other) &&
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            HeartRate other = obj as HeartRate;

            // Rate is a uint, so the comparison is exact and involves no rounding.
            return other != null && Rate == other.Rate;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -1915625967;
            // MessageVersion is not hashed; every hashed part is compared in Equals, so equal
            // readings still hash alike.
            hashCode = hashCode * -1521134295 + Rate.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
