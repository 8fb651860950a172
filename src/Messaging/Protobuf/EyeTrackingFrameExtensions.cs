/*
 * Converts an eye tracking frame between domain and protobuf form. The Data elements are converted
 * in order through their own TransformType overloads. The three microsecond clock values of the
 * frame timestamp pass through ProtobufUtility to and from protobuf timestamps.
 */
using System.Linq;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class EyeTrackingFrameExtensions
    {
        public static proto_EyeTrackingFrame TransformType(this EyeTrackingFrame from)
        {
            proto_EyeTrackingFrame protoFrame = new proto_EyeTrackingFrame();

            // AddRange enumerates the Select immediately, so the element order of Data is kept.
            protoFrame.Data.AddRange(from.Data.Select(x => x.TransformType()));

            protoFrame.Timestamp = new proto_Timestamp();
            // The domain timestamp is dereferenced with no null check, so from.Timestamp must be
            // set.
            protoFrame.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
            protoFrame.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
            protoFrame.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);

            return protoFrame;
        }

        public static EyeTrackingFrame TransformType(this proto_EyeTrackingFrame from)
        {
            var msg = new EyeTrackingFrame();
            msg.Data.AddRange(from.Data.Select(x => x.TransformType()));
            // The incoming frame must carry a Timestamp message, because its three clock fields
            // are read without a null check.
            msg.Timestamp = new Timestamp(
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));

            return msg;
        }

    }
}
