/*
 * Holds one eye-tracking sample: a left and right Eye, a combined gaze, plus sensor info, a
 * timestamp and a message version. DataEquals compares only the two eyes and the combined gaze.
 * Equals builds on it by also requiring matching sensor info, timestamp and version. The hash uses
 * the eye data, sensor info and timestamp, each of which Equals also compares, so equal samples
 * hash alike.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the EyeTracking sensor's data
    /// </summary>
    public class EyeTracking : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// The left eye
        /// </summary>
        public Eye LeftEye { get; set; }

        /// <summary>
        /// The right eye
        /// </summary>
        public Eye RightEye { get; set; }

        /// <summary>
        /// The eye gaze combining data from the two eyes 
        /// </summary>
        public EyeGaze CombinedGaze { get; set; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_EYE_TRACKING; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Every reference member gets a fresh default object, so a new sample has no null parts
        /// and its eye and gaze values start at zero.
        /// </summary>
        public EyeTracking()
        {
            LeftEye = new Eye();
            RightEye = new Eye();
            CombinedGaze = new EyeGaze();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// The given eye and gaze objects are stored as is, not copied, so later changes made
        /// through the caller's references show up in this sample. Sensor info and timestamp still
        /// start as fresh defaults.
        /// </summary>
        public EyeTracking(Eye leftEye, Eye rightEye, EyeGaze combinedGaze )
        {
            LeftEye = leftEye;
            RightEye = rightEye;
            CombinedGaze = combinedGaze;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override bool Equals(System.Object obj)
        {
            EyeTracking other = obj as EyeTracking;

            return other != null && DataEquals(other) && 
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(System.Object obj)
        {
            EyeTracking other = obj as EyeTracking;

            // EqualityComparer.Default treats two nulls as equal and a null against an object as
            // unequal before calling Eye.Equals or EyeGaze.Equals, so null parts do not throw
            // here.
            return other != null &&
                EqualityComparer<Eye>.Default.Equals(LeftEye, other.LeftEye) &&
                EqualityComparer<Eye>.Default.Equals(RightEye, other.RightEye) &&
                EqualityComparer<EyeGaze>.Default.Equals(CombinedGaze, other.CombinedGaze);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -1837917823;
            // EqualityComparer.Default gives 0 for a null part, so a sample with null eyes still
            // hashes.
            hashCode = hashCode * -1521134295 + EqualityComparer<Eye>.Default.GetHashCode(LeftEye);
            hashCode = hashCode * -1521134295 + EqualityComparer<Eye>.Default.GetHashCode(RightEye);
            hashCode = hashCode * -1521134295 + EqualityComparer<EyeGaze>.Default.GetHashCode(CombinedGaze);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Eye and EyeGaze are formatted through their own ToString, so the text nests their
            // descriptions inside this one.
            sb.AppendFormat("EyeTracking: (LeftEye={0}; RightEye={1}; CombinedGaze={2};)", 
                LeftEye, RightEye, CombinedGaze);

            return sb.ToString();
        }
    }
}
