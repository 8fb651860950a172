/*
 * VSync is a sensor message that pairs a SensorInfo with a Timestamp and reports the VSYNC ABI
 * type. A new instance starts with empty sensor info, a zeroed timestamp and the latest message
 * version, so callers fill fields afterwards.
 */
using System;
using System.Collections.Generic;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Messages {
    public class VSync: IDomainType, Messages.ISensorInfo, IVersioned {
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public VSync() {
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = VSync.LatestMessageVersion;
        }

        public SensorInfo SensorInfo { get; set; }
        public Timestamp Timestamp { get; set; }

        public override string ToString() {
            var result = new System.Text.StringBuilder();

            // Only the timestamp is printed, and this relies on Timestamp being non-null.
            result.AppendFormat("VSync: ({0})", Timestamp.ToString());

            return result.ToString();
        }

        public uint ABIType => MessageTypes.ABI_MESSAGE_VSYNC;

        public MessageVersion MessageVersion { get; set; }
        public override bool Equals(object obj) {
            var s = obj as VSync;

            // SensorInfo and Timestamp match when both references are the same, including both
            // null, or when Equals agrees.
            return s != null
                && (SensorInfo == s.SensorInfo || (SensorInfo != null && SensorInfo.Equals(s.SensorInfo)))
                && (Timestamp == s.Timestamp || (Timestamp != null && Timestamp.Equals(s.Timestamp)))
                && MessageVersion.Equals(s.MessageVersion);
        }
        /// <summary>
        /// The hash leaves out the version and uses only the two fields that equal objects share.
        /// </summary>
        public override int GetHashCode() {
            var hashCode = 136127742;
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
