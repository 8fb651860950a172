namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System.Linq;

    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class FacialEMGFrameExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.FacialEMGFrame"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_FacialEMGFrame"/>.</returns>
        public static proto_FacialEMGFrame TransformType(this Msgs.FacialEMGFrame from)
        {
            var data = new proto_FacialEMGFrame();

            // A null sample list is sent as an empty repeated field.
            if (from.Data != null)
            {
                // Each sample is converted with the single-sample FacialEMG extension, so
                // per-sample timestamps are kept.
                data.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }

            // The frame timestamp object is always written, left empty when the domain frame has
            // none.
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
        /// Converts a <see cref="proto_FacialEMGFrame"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.FacialEMGFrame"/>.</returns>
        public static Msgs.FacialEMGFrame TransformType(this proto_FacialEMGFrame from)
        {
            var emgFrame = new Msgs.FacialEMGFrame();

            // This relies on the domain frame creating its Data list in the constructor, since it
            // is filled rather than assigned.
            if (from.Data != null)
            {
                emgFrame.Data.AddRange(from.Data.Select(x => x.TransformType()));
            }

            if (from.Timestamp != null)
            {
                emgFrame.Timestamp = new Msgs.Timestamp(TimestampToMicroseconds(from.Timestamp.SystemTime),
                    TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp.CylariaTime));
            }
            else
            {
                // A frame without a timestamp gets a default one, so readers can rely on it being
                // non-null.
                emgFrame.Timestamp = new Msgs.Timestamp();
            }

            return emgFrame;
        }
    }
}
