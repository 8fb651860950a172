namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a PPG Frame type to and from its protobuf and domain equivalents.
    /// </summary>
    public class PPGFrameProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.PPGFrame); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_PPGFrame); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.PpgFrame; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not a PPGFrame is cast to null.
            return (obj as Msgs.PPGFrame).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_PPGFrame; others become null.
            return (obj as proto_PPGFrame).TransformType();
        }
    }
}
