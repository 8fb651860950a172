using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Hashes a list or array by its elements, in order, for the messages whose Equals compares
    /// them with SequenceEqual. A null sequence hashes to 0.
    /// </summary>
    internal static class SequenceHash
    {
        internal static int Of<T>(IEnumerable<T> items)
        {
            int hash = 0;
            if (items != null)
            {
                foreach (T item in items)
                {
                    hash = hash * -1521134295 + EqualityComparer<T>.Default.GetHashCode(item);
                }
            }
            return hash;
        }
    }
}
