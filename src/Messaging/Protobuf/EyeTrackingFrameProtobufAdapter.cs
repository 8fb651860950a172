/*
 * Registers EyeTrackingFrame with the serializer adapter scheme under its message-type code. Both
 * conversions delegate to EyeTrackingFrameExtensions.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class EyeTrackingFrameProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(EyeTrackingFrame);

        public Type ProtobufType => typeof(proto_EyeTrackingFrame);

        public uint MessageType => MessageTypes.ABI_MESSAGE_EYE_TRACKING_FRAME;

        /// <summary>
        /// The cast result goes to the extension method without a null check, so the argument must
        /// be an EyeTrackingFrame.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as EyeTrackingFrame).TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_EyeTrackingFrame).TransformType();
        }
    }
}
