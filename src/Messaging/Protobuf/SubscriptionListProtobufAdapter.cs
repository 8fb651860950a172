/*
 * Converts a SubscriptionList to its protobuf form and back by converting each Subscription in
 * turn, and registers the pair under ABI_MESSAGE_SUBSCRIPTION_LIST.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using System;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class SubscriptionListProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(SubscriptionList);
        public Type ProtobufType => typeof(proto_SubscriptionList);
        public uint MessageType => MessageTypes.ABI_MESSAGE_SUBSCRIPTION_LIST;

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // An argument of any other type becomes null through the as cast, and the adapter
            // returns null instead of throwing.
            return (obj as SubscriptionList)?.TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as proto_SubscriptionList)?.TransformType();
        }
    }

    public static class SubscriptionListExtensions
    {
        public static proto_SubscriptionList TransformType(this SubscriptionList from)
        {
            proto_SubscriptionList to = new proto_SubscriptionList();
            // Each element goes through the Subscription conversion, so a null element fails there
            // when its Sender is read.
            to.Subscriptions.AddRange(from.Subscriptions.Select(x => x.TransformType()));
            return to;
        }

        public static SubscriptionList TransformType(this proto_SubscriptionList from)
        {
            var to = new SubscriptionList();
            to.Subscriptions.AddRange(from.Subscriptions.Select(x => x.TransformType()));
            return to;
        }
    }
}
