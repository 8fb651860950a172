using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class SubscriptionExtensions
    {
        public static proto_Subscription TransformType(this Subscription from)
        {
            var to = new proto_Subscription();

            // Protobuf string fields reject null, so a missing sender is sent as an empty string.
            to.Sender = (from.Sender == null) ? "" : from.Sender;

            // A null sensor info leaves the message field unset instead of writing an empty
            // message.
            to.SensorInfo = from.SensorInfo?.TransformType(); 
            to.MessageType = from.MessageType;
            // The version travels as its string form, a missing one as an empty string, and is
            // parsed back by the MessageVersionSemantic constructor on receipt.
            to.VersionSemantic = from.VersionSemantic?.ToString() ?? "";

            return to;
        }

        public static Subscription TransformType(this proto_Subscription from)
        {
            var to = new Subscription();

            // An unset sender arrives as an empty string, not null, so a round trip turns null
            // into empty.
            to.Sender = from.Sender;

            to.SensorInfo = from.SensorInfo?.TransformType();
            to.MessageType = from.MessageType;
            to.VersionSemantic = new MessageVersionSemantic(from.VersionSemantic);

            return to;
        }
    }
}
