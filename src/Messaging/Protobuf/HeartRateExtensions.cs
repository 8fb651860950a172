namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class HeartRateExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.HeartRate"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_HeartRate"/>.</returns>
        public static proto_HeartRate TransformType(this Msgs.HeartRate from)
        {
            // The timestamp object is created up front so the wire message always carries one,
            // filled only when the domain value has one.
            var data = new proto_HeartRate
            {
                Rate = from.Rate,
                Timestamp = new proto_Timestamp(),
            };

            if (from.Timestamp != null)
            {
                data.Timestamp.SystemTime = MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
                data.Timestamp.HardwareTime = MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
                data.Timestamp.CylariaTime = MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
            }

            return data;
        }

        /// <summary>
        /// Converts a <see cref="proto_HeartRate"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.HeartRate"/>.</returns>
        public static Msgs.HeartRate TransformType(this proto_HeartRate from)
        {
            var hr = new Msgs.HeartRate(from.Rate);

            // When the wire message has no timestamp, the domain value keeps whatever timestamp
            // the HeartRate constructor sets.
            if (from.Timestamp != null)
            {
                hr.Timestamp = new Msgs.Timestamp(
                    TimestampToMicroseconds(from.Timestamp?.SystemTime),
                    TimestampToMicroseconds(from.Timestamp?.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp?.CylariaTime));
            }

            return hr;
        }
    }
}
