namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System.Linq;

    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class IMUFrameExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.IMUFrame"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_IMUFrame"/>.</returns>
        public static proto_IMUFrame TransformType(this Msgs.IMUFrame from)
        {
            var data = new proto_IMUFrame();

            if (from.Data != null)
            {
                // Samples are converted one by one with the IMU extension, keeping order.
                data.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }

            // As with single IMU samples, only system and hardware time are written for the frame;
            // the third clock stays unset.
            data.Timestamp = new proto_Timestamp();
            if (from.Timestamp != null)
            {
                data.Timestamp.SystemTime = MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
                data.Timestamp.HardwareTime = MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
            }

            return data;
        }

        /// <summary>
        /// Converts a <see cref="proto_IMUFrame"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.IMUFrame"/>.</returns>
        public static Msgs.IMUFrame TransformType(this proto_IMUFrame from)
        {
            var imuFrame = new Msgs.IMUFrame();

            if (from.Data != null)
            {
                imuFrame.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }

            if (from.Timestamp != null)
            {
                imuFrame.Timestamp = new Msgs.Timestamp(TimestampToMicroseconds(from.Timestamp.SystemTime),
                    TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp.CylariaTime));
            }
            else
            {
                // A frame without a timestamp gets a default one so the domain value is never
                // null.
                imuFrame.Timestamp = new Msgs.Timestamp();
            }

            return imuFrame;
        }
    }
}
