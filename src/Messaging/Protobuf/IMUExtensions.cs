namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class IMUExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.IMU3AxisValues"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_IMU3Axis"/>.</returns>
        public static proto_IMU3Axis TransformType(this Msgs.IMU3AxisValues from)
        {
            return new proto_IMU3Axis { X = from.X, Y = from.Y, Z = from.Z };
        }

        /// <summary>
        /// Converts a <see cref="proto_IMU3Axis"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.IMU3AxisValues"/>.</returns>
        public static Msgs.IMU3AxisValues TransformType(this proto_IMU3Axis from)
        {
            return new Msgs.IMU3AxisValues(from.X, from.Y, from.Z);
        }

        /// <summary>
        /// Converts a <see cref="Msgs.IMU"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_IMU"/>.</returns>
        public static proto_IMU TransformType(this Msgs.IMU from)
        {
            // Accelerometer and gyroscope are each optional; a null axis set leaves the matching
            // field unset.
            var data = new proto_IMU
            {
                Acc = from.Acc?.TransformType(),
                Gyro = from.Gyro?.TransformType(),
            };

            // Only system and hardware time are sent; the third clock is never written for IMU
            // samples.
            if (from.Timestamp != null)
            {
                // Unlike most converters, a missing domain timestamp leaves the wire timestamp
                // unset instead of sending an empty one.
                data.Timestamp = new proto_Timestamp
                {
                    SystemTime = MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds),
                    HardwareTime = MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds),
                };
            }

            return data;
        }

        /// <summary>
        /// Converts a <see cref="proto_IMU"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.IMU"/>.</returns>
        public static Msgs.IMU TransformType(this proto_IMU from)
        {
            var imu = new Msgs.IMU
            {
                Acc = from.Acc?.TransformType(),
                Gyro = from.Gyro?.TransformType(),
            };

            // The third clock is read anyway and arrives as its unset value, since the sender
            // never fills it.
            if (from.Timestamp != null)
            {
                imu.Timestamp = new Msgs.Timestamp(
                    TimestampToMicroseconds(from.Timestamp.SystemTime),
                    TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp.CylariaTime));
            }

            return imu;
        }
    }
}
