/*
 * Converts a sensor device identifier, made of an ID and a sub ID, between domain and protobuf
 * form.
 */
namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public static class SensorDeviceIdExtensions
	{
		public static proto_SensorDeviceID TransformType(this IXVEVO.Cylaria.Messaging.Messages.SensorDeviceId from)
		{
			var to = new proto_SensorDeviceID();
			// Null IDs are sent as empty strings, because protobuf string fields reject null.
			to.Id = (from.ID == null) ? "" : from.ID;
			to.SubId = (from.SubID == null) ? "" : from.SubID;
			return to;
		}

		public static IXVEVO.Cylaria.Messaging.Messages.SensorDeviceId TransformType(this proto_SensorDeviceID from)
		{
			return new IXVEVO.Cylaria.Messaging.Messages.SensorDeviceId(from?.Id, from?.SubId);
		}

	}
}
