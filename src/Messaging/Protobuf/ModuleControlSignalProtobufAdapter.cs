namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    /// <summary>
    /// An adapter for converting a ModuleControlSignal type to and from its protobuf and domain equivalents.
    /// </summary>
    public class ModuleControlSignalProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(IXVEVO.Cylaria.Messaging.Messages.ModuleControlSignal); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_ModuleControlSignal); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)IXVEVO.Cylaria.Messaging.Protobuf.MessageType.Types.MessageId.ModuleControlSignal; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not a ModuleControlSignal is cast to null.
            return (obj as IXVEVO.Cylaria.Messaging.Messages.ModuleControlSignal).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_ModuleControlSignal; others become null.
            return (obj as proto_ModuleControlSignal).TransformType();
        }
    }
}
