namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a HeartRateVariability type to and from its protobuf and domain equivalents.
    /// </summary>
    public class HeartRateVariabilityProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.HeartRateVariability); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_HeartRateVariability); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.HeartRateVariability; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not a HeartRateVariability is cast to null.
            return (obj as Msgs.HeartRateVariability).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_HeartRateVariability; others become null.
            return (obj as proto_HeartRateVariability).TransformType();
        }
    }
}
