/*
 * Pairs SubscriptionAuth with proto_SubscriptionAuth under the subscription auth message type.
 * Each direction casts its argument with as and passes it to the SubscriptionAuthExtensions
 * conversion, which maps the fields and enums.
 */
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Protobuf;
using System;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
	public class SubscriptionAuthProtobufAdapter : ISerializerAdapter
	{
		public Type DomainType => typeof(IXVEVO.Cylaria.Messaging.Messages.SubscriptionAuth);

		public Type ProtobufType => typeof(proto_SubscriptionAuth);

		public uint MessageType => IXVEVO.Cylaria.Messaging.Messages.MessageTypes.ABI_MESSAGE_SUBSCRIPTION_AUTH;

		public IMessage TransformType(object obj)
		{
			return (obj as IXVEVO.Cylaria.Messaging.Messages.SubscriptionAuth).TransformType();
		}

		public object TransformType(IMessage obj)
		{
			return (obj as proto_SubscriptionAuth).TransformType();
		}
	}
}
