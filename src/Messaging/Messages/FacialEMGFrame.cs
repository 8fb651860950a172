/*
 * Groups a run of FacialEMG samples into one frame message with its own sensor info, timestamp and
 * version. Equals compares the samples in order using each sample's full Equals, then the frame
 * timestamp and version; the frame's own sensor info is not compared. DataEquals compares only the
 * samples' values, ignoring all timestamps and sensor info.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains a frame of the FacialEMG sensor's data
    /// </summary>
    public class FacialEMGFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Contains the individual FacialEMG data points
        /// </summary>
        public List<FacialEMG> Data { get; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_FACIAL_EMG_FRAME; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// SensorInfo starts as a fresh default in a new frame.
        /// </summary>
        public FacialEMGFrame()
        {
            // Data has no setter, so the list object stays the same for the frame's life and
            // samples are added to it in place.
            Data = new List<FacialEMG>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            FacialEMGFrame other = obj as FacialEMGFrame;

            // Because each sample's full Equals is used, two frames with the same values but
            // different sample timestamps are unequal here.
            return other != null && Data.SequenceEqual(other.Data) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = 1520618763;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            bool result = false;
            FacialEMGFrame other = obj as FacialEMGFrame;
            // Different sample counts give false at once; two empty frames give true.
            if (other != null && Data.Count == other.Data.Count)
            {
                result = true;
                for (int i = 0; i < Data.Count; i++)
                {
                    // &= keeps looping after a mismatch, but result stays false; with two samples
                    // where only the second differs, true & false gives false.
                    result &= Data[i].DataEquals(other.Data[i]);
                }
            }
            return result;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("FacialEMGFrame: (");
            foreach (FacialEMG facialEMG in Data)
            {
                // Each sample is followed by a space, so one sample with value 1 prints as
                // "FacialEMGFrame: (FacialEMG: (Values=1;) )".
                sb.Append(facialEMG.ToString());
                sb.Append(" ");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
