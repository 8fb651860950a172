namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System.Collections.Generic;
    using System.Linq;

    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class FacialEMGExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.FacialEMG"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_FacialEMG"/>.</returns>
        public static proto_FacialEMG TransformType(this Msgs.FacialEMG from)
        {
            var data = new proto_FacialEMG();

            // The wire format keeps the values in the same order as the domain list.
            data.Values.AddRange(from.EmgValues.Select(x => x));

            // The wire message always gets a timestamp object, even when the domain sample has
            // none, so the receiver never sees it as absent.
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
        /// Converts a <see cref="proto_FacialEMG"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.FacialEMG"/>.</returns>
        public static Msgs.FacialEMG TransformType(this proto_FacialEMG from)
        {
            var emg = new Msgs.FacialEMG();

            // A fresh list is assigned so the result never shares storage with the wire message
            // and is empty, not null, when no values arrive.
            emg.EmgValues = new List<double>();
            emg.EmgValues.AddRange(from.Values.Select(x => x));

            if (from.Timestamp != null)
            {
                emg.Timestamp = new Msgs.Timestamp(TimestampToMicroseconds(from.Timestamp.SystemTime),
                    TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    TimestampToMicroseconds(from.Timestamp.CylariaTime));
            }
            else
            {
                // A missing wire timestamp becomes a default timestamp, so the domain object
                // always holds one.
                emg.Timestamp = new Msgs.Timestamp();
            }

            return emg;
        }
    }
}
