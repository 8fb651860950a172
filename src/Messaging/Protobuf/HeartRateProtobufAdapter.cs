namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting a HeartRate type to and from its protobuf and domain equivalents.
    /// </summary>
    public class HeartRateProtobufAdapter : ISerializerAdapter
    {
        #region ISerializerAdapter Implementation

        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.HeartRate); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_HeartRate); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.HeartRate; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not a HeartRate is cast to null before conversion.
            return (obj as Msgs.HeartRate).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_HeartRate; others are cast to null.
            return (obj as proto_HeartRate).TransformType();
        }

        #endregion
    }
}
