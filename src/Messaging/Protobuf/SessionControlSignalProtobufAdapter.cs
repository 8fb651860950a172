/*
 * Pairs SessionControlSignal with proto_SessionControlSignal under the session control signal
 * message type. Each direction casts its argument with as and hands it to the
 * SessionControlSignalExtensions conversion, which does all the field and enum mapping.
 */
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Protobuf;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public class SessionControlSignalProtobufAdapter : ISerializerAdapter
	{
		public Type DomainType => typeof(IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal);

		public Type ProtobufType => typeof(proto_SessionControlSignal);

		public uint MessageType => IXVEVO.Cylaria.Messaging.Messages.MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL;

		public IMessage TransformType(object obj)
		{
			return (obj as IXVEVO.Cylaria.Messaging.Messages.SessionControlSignal).TransformType();
		}

		public object TransformType(IMessage obj)
		{
			return (obj as proto_SessionControlSignal).TransformType();
		}
	}
}
