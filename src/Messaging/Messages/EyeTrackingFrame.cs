using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains a frame of EyeTracking sensor's data
    /// </summary>
    public class EyeTrackingFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Contains the individual EyeTracking data points
        /// </summary>
        public List<EyeTracking> Data { get; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_EYE_TRACKING_FRAME; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// SensorInfo starts as a fresh default in a new frame.
        /// </summary>
        public EyeTrackingFrame()
        {
            Data = new List<EyeTracking>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            EyeTrackingFrame other = obj as EyeTrackingFrame;

            // The samples are compared in order using EyeTracking.Equals, so sample timestamps
            // count too.
            return other != null && Data.SequenceEqual(other.Data) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -705846291;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("EyeTrackingFrame: (");
            // Each sample is followed by a space, which leaves a trailing space before the closing
            // bracket.
            foreach (EyeTracking eyeTracking in Data)
            {
                sb.Append(eyeTracking.ToString());
                sb.Append(" ");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
