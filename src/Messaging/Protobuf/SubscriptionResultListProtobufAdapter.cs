/*
 * Converts a SubscriptionResultList to its protobuf form and back by converting each result in
 * turn, and registers the pair under ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using System;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class SubscriptionResultListProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(SubscriptionResultList);
        public Type ProtobufType => typeof(proto_SubscriptionResultList);
        public uint MessageType => MessageTypes.ABI_MESSAGE_SUBSCRIPTION_RESULT_LIST;

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // Input of the wrong type yields null through the as cast and the null-conditional
            // call.
            return (obj as SubscriptionResultList)?.TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as proto_SubscriptionResultList)?.TransformType();
        }
    }

    public static class SubscriptionResultListExtensions
    {
        public static proto_SubscriptionResultList TransformType(this SubscriptionResultList from)
        {
            proto_SubscriptionResultList to = new proto_SubscriptionResultList();
            // Each entry goes through the SubscriptionResultExtensions mapping, so unlisted enum
            // values in any entry fall back to Unknown.
            to.SubscriptionResults.AddRange(from.SubscriptionResults.Select(x => x.TransformType()));
            return to;
        }

        public static SubscriptionResultList TransformType(this proto_SubscriptionResultList from)
        {
            var to = new SubscriptionResultList();
            // Entries keep their wire order, and an empty list gives an empty result list.
            to.SubscriptionResults.AddRange(from.SubscriptionResults.Select(x => x.TransformType()));
            return to;
        }
    }
}
