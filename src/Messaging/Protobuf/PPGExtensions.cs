/*
 * Converts PPG sample messages between the domain class and the generated protobuf class, in both
 * directions. Sample values are copied one element at a time. ProtobufUtility turns each of the
 * three microsecond clocks of the timestamp into a protobuf timestamp, and back again.
 */
using Google.Protobuf.Collections;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class PPGExtensions
	{
		public static proto_PPG TransformType(this IXVEVO.Cylaria.Messaging.Messages.PPG from)
		{
			var to = new proto_PPG();

			to.Values.AddRange(from.PpgValues.Select(x => x));
			// The outgoing message always carries a timestamp object. When the domain timestamp is
			// null, its three clocks are left unassigned.
			to.Timestamp = new proto_Timestamp();
			if (from.Timestamp != null)
			{
				to.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
				to.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
				to.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
			}
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.PPG TransformType(this proto_PPG from)
		{
			var to = new IXVEVO.Cylaria.Messaging.Messages.PPG();
			to.PpgValues = new System.Collections.Generic.List<uint>();
			to.PpgValues.AddRange(from.Values.Select(x => x));
			if (from.Timestamp != null)
			{
				to.Timestamp = new IXVEVO.Cylaria.Messaging.Messages.Timestamp(
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));
			}
			else
			{
				// A missing protobuf timestamp gives a default-constructed domain timestamp
				// instead of null, so Timestamp can be read without a null check.
				to.Timestamp = new IXVEVO.Cylaria.Messaging.Messages.Timestamp();
			}
			return to;
		}

	}
}
