/*
 * Converts between signed microsecond counts and protobuf Timestamp values. For example, 1,500,000
 * µs becomes Seconds 1 and Nanos 500,000,000.
 */
using System;
using Google.Protobuf.WellKnownTypes;
using IXVEVO.Cylaria.Errors;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class ProtobufUtility
    {
        public static Timestamp MicrosecondsToTimestamp(Int64 microseconds)
        {
            return new Timestamp()
            {
                Seconds = (microseconds / 1000000),
                Nanos = (int)(microseconds % 1000000) * 1000
            };
        }

        public static Int64 TimestampToMicroseconds(Timestamp ts)
        {
            // A null Timestamp yields 0. Nanoseconds below a whole microsecond are dropped.
            if (ts != null)
            {
                return ((ts.Seconds * 1000000) + (ts.Nanos / 1000));
            }
            else
            {
                return 0;
            }
        }
    }
}
