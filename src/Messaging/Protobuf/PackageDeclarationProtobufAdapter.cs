/*
 * Lets the serializer map PackageDeclaration to and from its protobuf form, under the declaration
 * message type. Both directions check the input type with a pattern match and return null for any
 * other type instead of throwing.
 */
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Protobuf;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public class PackageDeclarationProtobufAdapter : ISerializerAdapter
	{
		public Type DomainType => typeof(IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration);

		public Type ProtobufType => typeof(proto_PackageDeclaration);

		public uint MessageType => IXVEVO.Cylaria.Messaging.Messages.MessageTypes.ABI_MESSAGE_DECLARATION;

		public IMessage TransformType(object obj)
		{
			if (obj is IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration domain)
			{
				// Null sender and destination become empty strings, because protobuf string fields
				// reject null. A null SensorInfo leaves that field unset.
				return new proto_PackageDeclaration()
				{
					MessageLength = domain.BodyLength,
					MessageType = domain.MessageType,
					Sender = (domain.Sender == null) ? "" : domain.Sender,
					Destination = (domain.Destination == null) ? "" : domain.Destination,
					SensorInfo = domain?.SensorInfo?.TransformType(),
					MessageVersionEx = domain.Version
				};
			}
			return null;
		}

		public object TransformType(IMessage obj)
		{
			if (obj is proto_PackageDeclaration protobuf)
			{
				return new IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration(protobuf.MessageType, protobuf.MessageVersionEx, protobuf.MessageLength, protobuf.Sender, protobuf.Destination)
				{
					SensorInfo = protobuf.SensorInfo?.TransformType()
				};
			}
			return null;
		}
	}
}
