/*
 * Converts a SceneColorFrame, which is a list of SceneColor entries with a timestamp, between the
 * domain class and its protobuf message. The SceneColor overloads in SceneColorExtensions convert
 * each list element. The timestamp's three microsecond clocks go through ProtobufUtility.
 */
using Google.Protobuf.Collections;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SceneColorFrameExtensions
	{
		public static proto_SceneColorFrame TransformType(this IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame from)
		{
			var to = new proto_SceneColorFrame();
			// A null domain list leaves the repeated field empty. The generated message creates
			// that collection itself, so AddRange only appends to it.
			if (from.Data != null)
			{
				to.Data.AddRange(from.Data.Select(x => x.TransformType()).ToArray());
			}
			to.Timestamp = new proto_Timestamp();
			if (from.Timestamp != null)
			{
				to.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
				to.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
				to.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
			}
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame TransformType(this proto_SceneColorFrame from)
		{
			var to = new IXVEVO.Cylaria.Messaging.Messages.SceneColorFrame();
			if (from.Data != null)
			{
				// No list is assigned here, so Data must already be non-null once the domain
				// constructor has run.
				to.Data.AddRange(from.Data.Select(x => x.TransformType()).ToArray());
			}
			if (from.Timestamp != null)
			{
				to.Timestamp = new IXVEVO.Cylaria.Messaging.Messages.Timestamp(
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
					ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));
			}
			else
			{
				to.Timestamp = new IXVEVO.Cylaria.Messaging.Messages.Timestamp();
			}
			return to;
		}

	}
}
