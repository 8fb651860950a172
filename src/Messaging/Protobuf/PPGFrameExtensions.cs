namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System.Collections.Generic;
    using System.Linq;

    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class PPGFrameExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.PPGFrame"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_PPGFrame"/>.</returns>
        public static proto_PPGFrame TransformType(this Msgs.PPGFrame from)
        {
            var data = new proto_PPGFrame();

            if (from.Data != null)
            {
                // Each sample is converted with its own extension, keeping order.
                data.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }

            if (from.LEDCurrents != null)
            {
                // LED currents are copied as they are, in order, next to the samples.
                data.LedCurrents.AddRange(from.LEDCurrents);
            }

            // The wire timestamp object is always written, empty when the domain frame has none.
            data.Timestamp = new proto_Timestamp();
            if (from.Timestamp != null)
            {
                data.Timestamp.SystemTime = MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
                data.Timestamp.HardwareTime = MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
                data.Timestamp.CylariaTime = MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
            }

            return data;
        }

        /// <summary>
        /// Converts a <see cref="proto_PPGFrame"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.PPGFrame"/>.</returns>
        public static Msgs.PPGFrame TransformType(this proto_PPGFrame from)
        {
            var ppgFrame = new Msgs.PPGFrame();

            if (from.Data != null)
            {
                ppgFrame.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }
            if (from.LedCurrents != null)
            {
                // This fills the domain frame's own LED current list, so it must already exist
                // after construction.
                ppgFrame.LEDCurrents.AddRange(from.LedCurrents);
            }

            // A default timestamp is set first and replaced only when the wire carries one, so the
            // result is never null.
            ppgFrame.Timestamp = new Msgs.Timestamp();
            if (from.Timestamp != null)
            {
                ppgFrame.Timestamp = new Msgs.Timestamp(
                    TimestampToMicroseconds(from.Timestamp?.SystemTime),
                    TimestampToMicroseconds(from.Timestamp?.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp?.CylariaTime));
            }

            return ppgFrame;
        }
    }
}
