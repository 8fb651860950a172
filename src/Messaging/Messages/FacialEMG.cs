/*
 * Holds one facial EMG sample as an ordered list of doubles, together with sensor info, a
 * timestamp and a message version. DataEquals compares the values position by position. Equals
 * adds sensor info, timestamp and version on top of it. ToString lists the values separated by
 * commas.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the FacialEMG sensor's data
    /// </summary>
    public class FacialEMG : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// The individual EMG data points
        /// </summary>
        public List<double> EmgValues { get; set; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_FACIAL_EMG; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        public FacialEMG()
        {
            // Starts empty rather than null, so ToString and the equality checks can enumerate it
            // on a new instance.
            EmgValues = new List<double>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// The list passed in is stored as is, so the caller and this message share it and changes
        /// made through either are seen by both.
        /// </summary>
        public FacialEMG(List<double> emgValues)
        {
            EmgValues = emgValues;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // For values 1, 2 and 3 this gives "FacialEMG: (Values=1, 2, 3;)"; an empty list gives
            // "FacialEMG: (Values=;)".
            sb.AppendFormat("FacialEMG: (Values={0};)", string.Join(", ", EmgValues));
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            FacialEMG other = obj as FacialEMG;

            return other != null && DataEquals(other) &&
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -1967425173;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(EmgValues);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            FacialEMG other = obj as FacialEMG;

            // SequenceEqual needs the same length and equal values in the same order, so [1, 2]
            // and [2, 1] differ.
            return other != null && EmgValues.SequenceEqual(other.EmgValues);
        }
    }
}
