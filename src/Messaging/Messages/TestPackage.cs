/*
 * Wraps a list of unsigned integers as a versioned domain message, and compares and hashes it by
 * the list contents in order.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    public class TestPackage : IDomainType, IVersioned
    {
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        public uint ABIType
        {
            get { return MessageTypes.ABI_MESSAGE_TEST_PACKAGE; }
        }

        public MessageVersion MessageVersion { get; set; }

        public TestPackage()
        {
            Collection = new List<uint>();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Keeps the caller's list by reference. The list should be non-null, because Equals calls
        /// SequenceEqual on it, and SequenceEqual rejects a null source.
        /// </summary>
        public TestPackage(List<uint> collection)
        {
            Collection = collection;
            MessageVersion = LatestMessageVersion;
        }

        public List<uint> Collection { get; set; }

        public override bool Equals(object obj)
        {
            var item = obj as TestPackage;

            if (item == null)
            {
                return false;
            }

            return Collection.SequenceEqual(item.Collection) && MessageVersion.Equals(item.MessageVersion);
        }

        /// <summary>
        /// MessageVersion is left out of the hash; equal packages still hash alike because Equals
        /// also needs matching lists.
        /// </summary>
        public override int GetHashCode()
        {
            return SequenceHash.Of(Collection);
        }
    }
}
