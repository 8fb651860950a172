namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a FacialEMGFrame type to and from its protobuf and domain equivalents.
    /// </summary>
    public class FacialEMGFrameProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.FacialEMGFrame); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_FacialEMGFrame); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.FacialEmgFrame; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Only a FacialEMGFrame is accepted here; anything else is cast to null.
            return (obj as Msgs.FacialEMGFrame).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The incoming message is expected to be a proto_FacialEMGFrame, as declared by
            // ProtobufType.
            return (obj as proto_FacialEMGFrame).TransformType();
        }
    }
}
