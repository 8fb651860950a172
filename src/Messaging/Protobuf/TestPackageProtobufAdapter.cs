/*
 * Converts a TestPackage, which carries a list of unsigned integers, to proto_TestPackage and
 * back, and registers the pair under ABI_MESSAGE_TEST_PACKAGE.
 */
using IXVEVO.Cylaria.Messaging.Messages;
using System;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class TestPackageProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType => typeof(TestPackage);
        public Type ProtobufType => typeof(proto_TestPackage);
        public uint MessageType => MessageTypes.ABI_MESSAGE_TEST_PACKAGE;

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            // There is no null-conditional here, so an argument of the wrong type becomes null and
            // the conversion throws when it reads Collection.
            return (obj as TestPackage).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as proto_TestPackage).TransformType();
        }
    }

    public static class TestPackageExtensions
    {
        public static proto_TestPackage TransformType(this TestPackage from)
        {
            var to = new proto_TestPackage();
            // A null domain collection is sent as an empty repeated field, so the receiver always
            // gets a list.
            if (from.Collection != null)
            {
                to.Collection.AddRange(from.Collection);
            }
            else
            {
                to.Collection.AddRange(new System.Collections.Generic.List<uint>());
            }
            return to;
        }

        public static TestPackage TransformType(this proto_TestPackage from)
        {
            // ToList copies the repeated field into a new list owned by the TestPackage.
            return new TestPackage(from.Collection.ToList());
        }
    }
}
