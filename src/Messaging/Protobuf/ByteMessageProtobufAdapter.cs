/*
 * Carries the Id and Message strings of a ByteMessage to and from proto_ByteMessage, with an
 * adapter registered under the byte-message type id.
 */
using System;
using System.Linq;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class ByteMessageProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(ByteMessage); }
        public Type ProtobufType { get => typeof(Protobuf.proto_ByteMessage); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_BYTE_MESSAGE; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as ByteMessage).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_ByteMessage).TransformType();
        }
    }
    public static class ByteMessageExtensions
    {
        public static proto_ByteMessage TransformType(this ByteMessage from)
        {
            // Null strings become empty because generated protobuf string setters reject null. A
            // message sent with a null Id therefore comes back with an empty one.
            return new Protobuf.proto_ByteMessage()
            {
                Id = from.Id == null ? string.Empty : from.Id,
                Message = from.Message == null ? string.Empty : from.Message
            };
        }

        public static ByteMessage TransformType(this proto_ByteMessage from)
        {
            // Proto string fields cannot be null, so the rebuilt message always has a non-null Id
            // and Message.
            return new Messages.ByteMessage(from.Id, (from.Message));
        }
    }
}
