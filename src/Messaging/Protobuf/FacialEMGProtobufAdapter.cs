namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a FacialEMG type to and from its protobuf and domain equivalents.
    /// </summary>
    public class FacialEMGProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.FacialEMG); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_FacialEMG); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.FacialEmg; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // The cast yields null for any object that is not a FacialEMG, so callers must pass
            // the type named by DomainType.
            return (obj as Msgs.FacialEMG).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The wire message must be a proto_FacialEMG; any other message becomes null before
            // the extension is called.
            return (obj as proto_FacialEMG).TransformType();
        }
    }
}
