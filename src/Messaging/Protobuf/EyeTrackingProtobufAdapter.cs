/*
 * Registers EyeTracking with the serializer adapter scheme under its message-type code. Each
 * conversion is handed to an EyeTracking TransformType overload.
 */
using System;

using Google.Protobuf;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class EyeTrackingProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(EyeTracking);

        public Type ProtobufType => typeof(proto_EyeTracking);

        public uint MessageType => MessageTypes.ABI_MESSAGE_EYE_TRACKING;

        /// <summary>
        /// The cast result is used without a null check, so the argument must be an EyeTracking.
        /// </summary>
        public IMessage TransformType(object obj)
        {
            return (obj as EyeTracking).TransformType();
        }

        public object TransformType(IMessage obj)
        {
            return (obj as proto_EyeTracking).TransformType();
        }
    }
}
