using System;
using Google.Protobuf.WellKnownTypes;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    /// <summary>
    /// The extension form of ProtobufUtility's conversions.
    /// </summary>
    public static class ProtobufUtilityExtensions
    {
        /// <summary>
        /// Both only forward to ProtobufUtility, so they keep its range rules and errors.
        /// </summary>
        public static Timestamp MicrosecondsToTimestamp(this Int64 microseconds) => ProtobufUtility.MicrosecondsToTimestamp(microseconds);

        public static Int64 TimestampToMicroseconds(this Timestamp ts) => ProtobufUtility.TimestampToMicroseconds(ts);
    }
}
