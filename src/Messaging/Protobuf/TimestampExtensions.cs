/*
 * Converts Timestamp to proto_Timestamp and back. Each of the three microsecond clocks goes
 * through ProtobufUtility separately.
 */
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class TimestampExtensions
    {
        public static proto_Timestamp TransformType(this Timestamp from)
        {
            var to = new proto_Timestamp();
            // The three clocks are independent, and each is converted on its own with nothing
            // shared between them.
            to.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.SystemTimeMicroSeconds);
            to.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.HardwareTimeMicroSeconds);
            to.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.CylariaTimeMicroSeconds);
            return to;
        }

        public static Timestamp TransformType(this proto_Timestamp from)
        {
            // Arguments are positional: system, hardware, then Cylaria time, matching the
            // constructor order.
            return new Timestamp(ProtobufUtility.TimestampToMicroseconds(from.SystemTime),
                ProtobufUtility.TimestampToMicroseconds(from.HardwareTime),
                ProtobufUtility.TimestampToMicroseconds(from.CylariaTime));
        }
    }
}
