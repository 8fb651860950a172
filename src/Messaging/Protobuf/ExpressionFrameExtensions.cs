/*
 * Converts a frame between domain and protobuf form. A frame is a Data collection plus one
 * frame-level timestamp. Each Data element goes through its own TransformType overload. The three
 * clock values pass through ProtobufUtility conversions between microseconds and protobuf
 * timestamps.
 */
using System.Collections.Generic;
using System.Linq;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class ExpressionFrameExtensions
    {
        public static proto_ExpressionFrame TransformType(this ExpressionFrame from)
        {
            proto_ExpressionFrame protoFrame = new proto_ExpressionFrame();

            // AddRange enumerates the lazy Select at once, so every element is converted here and
            // the order of Data is kept.
            protoFrame.Data.AddRange(from.Data.Select(x => x.TransformType()));

            protoFrame.Timestamp = new proto_Timestamp();
            // The domain timestamp is read with no null check, unlike in the single-expression
            // conversion, so from.Timestamp must be set.
            protoFrame.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
            protoFrame.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
            protoFrame.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);

            return protoFrame;
        }

        public static ExpressionFrame TransformType(this proto_ExpressionFrame from)
        {
            ExpressionFrame msg = new ExpressionFrame();
            msg.Data.AddRange(from.Data.Select(x => x.TransformType()));
            // The incoming frame must carry a Timestamp message, because its clock fields are read
            // directly.
            msg.Timestamp = new Timestamp(
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));

            return msg;
        }

    }
}
