/*
 * Converts CognitiveLoad results between the domain object and proto_CognitiveLoad. Each carries a
 * value, its standard deviation, a data state string and three timestamps. The adapter casts and
 * forwards to CognitiveLoadExtensions. Outbound, every timestamp message is created even when the
 * domain value is null. Inbound, each timestamp is rebuilt only when the message has one, so an
 * absent one leaves the domain property at its default.
 */
using System;
using System.Linq;
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class CognitiveLoadProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(CognitiveLoad); }
        public Type ProtobufType { get => typeof(Protobuf.proto_CognitiveLoad); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as CognitiveLoad).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_CognitiveLoad).TransformType();
        }
    }

    public static class CognitiveLoadExtensions
    {
        public static proto_CognitiveLoad TransformType(this CognitiveLoad from)
        {
            var ret = new Protobuf.proto_CognitiveLoad();

            // The domain CognitiveLoadValue goes into the proto field named CognitiveLoad, and the
            // reverse reads it back from there.
            ret.CognitiveLoad = from.CognitiveLoadValue;
            ret.StandardDeviation = from.StandardDeviation;
            // An empty string replaces null, since protobuf string fields cannot hold null.
            // Inbound, the string is copied unchanged, so a null round-trips as empty.
            ret.DataState = from.DataState == null ? string.Empty : from.DataState;
            // Always attached. The clock fields are filled only from a non-null domain timestamp
            // and otherwise keep their protobuf defaults.
            ret.StartDataCollectTime = new proto_Timestamp();
            if (from.StartDataCollectTime != null)
            {
                ret.StartDataCollectTime.SystemTime =
                        from.StartDataCollectTime.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.StartDataCollectTime.HardwareTime =
                        from.StartDataCollectTime.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.StartDataCollectTime.CylariaTime =
                        from.StartDataCollectTime.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            ret.EndDataCollectTime = new proto_Timestamp();
            if (from.EndDataCollectTime != null)
            {
                ret.EndDataCollectTime.SystemTime =
                        from.EndDataCollectTime.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.EndDataCollectTime.HardwareTime =
                        from.EndDataCollectTime.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.EndDataCollectTime.CylariaTime =
                        from.EndDataCollectTime.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            ret.Timestamp = new proto_Timestamp();
            if (from.Timestamp != null)
            {
                ret.Timestamp.SystemTime =
                        from.Timestamp.SystemTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.HardwareTime =
                        from.Timestamp.HardwareTimeMicroSeconds.MicrosecondsToTimestamp();
                ret.Timestamp.CylariaTime =
                        from.Timestamp.CylariaTimeMicroSeconds.MicrosecondsToTimestamp();
            }
            return ret;
        }

        public static CognitiveLoad TransformType(this proto_CognitiveLoad from)
        {
            // Starts from a default CognitiveLoad. Properties not set below keep whatever its
            // constructor gives them.
            var ret = new CognitiveLoad();

            ret.CognitiveLoadValue = from.CognitiveLoad;
            ret.StandardDeviation = from.StandardDeviation;
            ret.DataState = from.DataState;
            // Each clock converts to microseconds separately. The three values then build a new
            // Timestamp in system, hardware, Cylaria order.
            if (from.StartDataCollectTime != null)
            {
                var start = from.StartDataCollectTime.SystemTime.TimestampToMicroseconds();
                var hardwareStart = from.StartDataCollectTime.HardwareTime.TimestampToMicroseconds();
                var cylariaStart = from.StartDataCollectTime.CylariaTime.TimestampToMicroseconds();

                ret.StartDataCollectTime = new Messages.Timestamp(start, hardwareStart, cylariaStart);
            }
            if (from.EndDataCollectTime != null)
            {
                var end = from.EndDataCollectTime.SystemTime.TimestampToMicroseconds();
                var hardwareEnd = from.EndDataCollectTime.HardwareTime.TimestampToMicroseconds();
                var cylariaEnd = from.EndDataCollectTime.CylariaTime.TimestampToMicroseconds();

                ret.EndDataCollectTime = new Messages.Timestamp(end, hardwareEnd, cylariaEnd);
            }
            // Messages from the outbound conversion always pass these checks, since it never
            // leaves a timestamp null.
            if (from.Timestamp != null)
            {
                var stamp = from.Timestamp.SystemTime.TimestampToMicroseconds();
                var hardware = from.Timestamp.HardwareTime.TimestampToMicroseconds();
                var cylaria = from.Timestamp.CylariaTime.TimestampToMicroseconds();

                ret.Timestamp = new Timestamp(stamp, hardware, cylaria);
            }
            return ret;
        }
    }
}
