/*
 * Describes one subscription by message type number, sender, sensor information and version
 * semantic, and gives it value equality, a readable string form and a copy operation. Clone copies
 * SensorInfo through SensorInfo's own Clone, while VersionSemantic is assigned directly rather
 * than cloned.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class Subscription : ICloneable
    {
        public Subscription() {}

        /// <summary>
        /// Builds SensorInfo from id and subid, wrapped together in a SensorDeviceId, plus the
        /// location.
        /// </summary>
        public Subscription(uint messageType, string sender, string id, string subid, string location, MessageVersionSemantic versionSemantic)
        {
            MessageType = messageType;
            Sender = sender;
            SensorInfo = new SensorInfo(new SensorDeviceId(id, subid), location);
            VersionSemantic = versionSemantic;
        }

        public uint MessageType { get; set; }
        public string Sender { get; set; }
        public SensorInfo SensorInfo { get; set; }
        public MessageVersionSemantic VersionSemantic { get; set; }

        public override string ToString()
        {
            var str = new StringBuilder();
            str.AppendFormat("Subscription: (MessageType {0}; Sender {1}; SensorInfo {2}; Version{3};)",
                             MessageType,
                             Sender,
                             SensorInfo,
                             VersionSemantic);
            return str.ToString();
        }

        /// <summary>
        /// Version semantic and sensor info are compared through the default EqualityComparer, so
        /// null on both sides counts as equal and null on one side does not.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as Subscription;

            if (item == null)
            {
                return false;
            }

            return MessageType == item.MessageType
                   && Sender == item.Sender
                   && EqualityComparer<MessageVersionSemantic>.Default.Equals(VersionSemantic, item.VersionSemantic)
                   && EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, item.SensorInfo);
        }

        /// <summary>
        /// VersionSemantic is left out of the hash although Equals compares it. Equal subscriptions
        /// still hash alike, but subscriptions that differ only in version produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 881127567;
            hashCode = hashCode * -1521134295 + MessageType.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Sender);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            return hashCode;
        }

        /// <summary>
        /// Returns object, so callers must cast the result. A null SensorInfo stays null in the
        /// copy, and the as cast gives null if SensorInfo.Clone returns some other type.
        /// </summary>
        public object Clone()
        {
            var sub = new Subscription { MessageType = MessageType, Sender = Sender, VersionSemantic = VersionSemantic};
            if (SensorInfo != null)
            {
                sub.SensorInfo = SensorInfo.Clone() as SensorInfo;
            }
            return sub;
        }
    }
}
