namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a PPG type to and from its protobuf and domain equivalents.
    /// </summary>
    public class PPGProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.PPG); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_PPG); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.Ppg; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not a PPG is cast to null.
            return (obj as Msgs.PPG).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_PPG; others become null.
            return (obj as proto_PPG).TransformType();
        }
    }
}
