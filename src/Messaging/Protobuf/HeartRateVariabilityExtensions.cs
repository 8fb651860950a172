namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class HeartRateVariabilityExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.HeartRateVariability"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_HeartRateVariability"/>.</returns>
        public static proto_HeartRateVariability TransformType(this Msgs.HeartRateVariability from)
        {
            // Both variability measures are copied unchanged; the timestamp object is always
            // present on the wire.
            var data = new proto_HeartRateVariability
            {
                Sdnn = from.Sdnn,
                Rmssd = from.Rmssd,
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
        /// Converts a <see cref="proto_HeartRateVariability"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.HeartRateVariability"/>.</returns>
        public static Msgs.HeartRateVariability TransformType(this proto_HeartRateVariability from)
        {
            var hrv = new Msgs.HeartRateVariability(from.Sdnn, from.Rmssd);

            // Without a wire timestamp, the constructor's own timestamp value is left in place
            // rather than replaced.
            if (from.Timestamp != null)
            {
                hrv.Timestamp = new Msgs.Timestamp(
                    TimestampToMicroseconds(from.Timestamp?.SystemTime),
                    TimestampToMicroseconds(from.Timestamp?.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp?.CylariaTime));
            }

            return hrv;
        }
    }
}
