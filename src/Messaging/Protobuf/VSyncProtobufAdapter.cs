/*
 * Converts VSync, whose only field is a Timestamp, to proto_VSync and back, and registers the pair
 * under ABI_MESSAGE_VSYNC. The timestamp fields are copied inline rather than through
 * TimestampExtensions.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class VSyncProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(VSync);
        public Type ProtobufType => typeof(proto_VSync);
        public uint MessageType => MessageTypes.ABI_MESSAGE_VSYNC;
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Unlike the list adapters, input of the wrong type reaches the extension as null and
            // throws when its Timestamp is read.
            return (obj as VSync).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as proto_VSync).TransformType();
        }
    }

    public static class VSyncExtensions
    {
        public static proto_VSync TransformType(this VSync from)
        {
            var to = new proto_VSync();

            // The wire timestamp is always present, even when the domain one is null. In that case
            // it stays empty with unset clocks.
            to.Timestamp = new proto_Timestamp();
            if (from.Timestamp != null)
            {
                to.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
                to.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
                to.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
            }

            return to;
        }

        public static VSync TransformType(this proto_VSync from)
        {
            var to = new VSync();

            // A missing wire timestamp becomes a default Timestamp, so a decoded VSync never holds
            // a null Timestamp.
            if (from.Timestamp != null)
            {
                to.Timestamp = new Timestamp(ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
                ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
                ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));
            }
            else
            {
                to.Timestamp = new Timestamp();
            }

            return to;
        }
    }
}
