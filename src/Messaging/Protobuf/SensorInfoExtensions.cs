/*
 * Converts sensor information, made of a device identifier and a location string, between domain
 * and protobuf form. The identifier is handed to SensorDeviceIdExtensions.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SensorInfoExtensions
	{
		public static proto_SensorInfo TransformType(this IXVEVO.Cylaria.Messaging.Messages.SensorInfo from)
		{
			var to = new proto_SensorInfo();
			to.DeviceId = from.DeviceID?.TransformType();
			// A null location becomes an empty string. A null device ID leaves the field unset.
			to.Location = (from.Location == null) ? "" : from.Location;
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.SensorInfo TransformType(this proto_SensorInfo from)
		{
			return new IXVEVO.Cylaria.Messaging.Messages.SensorInfo(from.DeviceId?.TransformType(), from.Location);
		}

	}
}
