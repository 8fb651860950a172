namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting an IMUFrame type to and from its protobuf and domain equivalents.
    /// </summary>
    public class IMUFrameProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.IMUFrame); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_IMUFrame); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.ImuFrame; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not an IMUFrame is cast to null.
            return (obj as Msgs.IMUFrame).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_IMUFrame; others become null.
            return (obj as proto_IMUFrame).TransformType();
        }
    }
}
