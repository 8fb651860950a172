namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using System;

    using MessageTypes = MessageType.Types.MessageId;
    using Msgs = Messages;

    /// <summary>
    /// An adapter for converting an IMU type to and from its protobuf and domain equivalents.
    /// </summary>
    public class IMUProtobufAdapter : ISerializerAdapter
    {
        /// <inheritdoc/>
        public Type DomainType
        {
            get { return typeof(Msgs.IMU); }
        }

        /// <inheritdoc/>
        public Type ProtobufType
        {
            get { return typeof(proto_IMU); }
        }

        /// <inheritdoc/>
        public uint MessageType
        {
            get { return (uint)MessageTypes.Imu; }
        }

        /// <inheritdoc/>
        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Any object that is not an IMU is cast to null before conversion.
            return (obj as Msgs.IMU).TransformType();
        }

        /// <inheritdoc/>
        public object TransformType(Google.Protobuf.IMessage obj)
        {
            // The message must be a proto_IMU; others become null.
            return (obj as proto_IMU).TransformType();
        }
    }
}
