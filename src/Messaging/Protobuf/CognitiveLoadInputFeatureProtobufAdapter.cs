/*
 * Converts CognitiveLoadInputFeature between its domain and protobuf forms. The message carries an
 * n-dimensional float array, sent as a shape list plus a flat value list. Alongside it travel a
 * data state string, a target model enum and three timestamps. Outbound conversion always attaches
 * all three timestamp messages and fills them only when the domain values exist. Inbound
 * conversion reads them and the features without null checks, so it expects messages shaped the
 * way the outbound side builds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public class CognitiveLoadInputFeatureProtobufAdapter : ISerializerAdapter
    {
        public Type DomainType { get => typeof(CognitiveLoadInputFeature); }
        public Type ProtobufType { get => typeof(Protobuf.proto_CognitiveLoadInputFeature); }

        public UInt32 MessageType { get => MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD_INPUT_FEATURE; }

        public Google.Protobuf.IMessage TransformType(object obj)
        {
            return (obj as CognitiveLoadInputFeature).TransformType();
        }

        public object TransformType(Google.Protobuf.IMessage obj)
        {
            return (obj as Protobuf.proto_CognitiveLoadInputFeature).TransformType();
        }
    }

    public static class CognitiveLoadInputFeatureExtensions
    {
        /// <summary>
        /// Only the two named models map across. Unknown and any other value become the proto
        /// Unknown member.
        /// </summary>
        public static proto_CognitiveLoadInputFeature.Types.TargetModel TransformType(this CognitiveLoadInputFeature.CognitiveLoadTargetModel from)
        {
            switch (from)
            {
                case CognitiveLoadInputFeature.CognitiveLoadTargetModel.EyeTracking:
                    return proto_CognitiveLoadInputFeature.Types.TargetModel.EyeTracking;
                case CognitiveLoadInputFeature.CognitiveLoadTargetModel.EyeTrackingPPG:
                    return proto_CognitiveLoadInputFeature.Types.TargetModel.EyeTrackingPpg;
                default:
                    return proto_CognitiveLoadInputFeature.Types.TargetModel.Unknown;
            }
        }

        /// <summary>
        /// Inverts the mapping above: EyeTrackingPpg maps to EyeTrackingPPG, and everything other
        /// than the two named members maps to Unknown.
        /// </summary>
        public static CognitiveLoadInputFeature.CognitiveLoadTargetModel TransformType(this proto_CognitiveLoadInputFeature.Types.TargetModel from)
        {
            switch (from)
            {
                case proto_CognitiveLoadInputFeature.Types.TargetModel.EyeTracking:
                    return CognitiveLoadInputFeature.CognitiveLoadTargetModel.EyeTracking;
                case proto_CognitiveLoadInputFeature.Types.TargetModel.EyeTrackingPpg:
                    return CognitiveLoadInputFeature.CognitiveLoadTargetModel.EyeTrackingPPG;
                default:
                    return CognitiveLoadInputFeature.CognitiveLoadTargetModel.Unknown;
            }
        }

        public static proto_CognitiveLoadInputFeature TransformType(this CognitiveLoadInputFeature from)
        {
            var ret = new proto_CognitiveLoadInputFeature();

            // Null becomes empty because a protobuf string field cannot hold null. The reverse
            // copies the string as is, so null returns as empty.
            ret.DataState = from.DataState == null ? string.Empty : from.DataState;
            // Features must be non-null here. Its shape and flat values are appended, in their
            // existing order, to fresh repeated fields.
            ret.Features = new proto_nDimArrayFloat();
            ret.Features.Shape.AddRange(from.Features.Shape);
            ret.Features.ValuesFlat.AddRange(from.Features.ValuesFlat);
            // Each of the three timestamps is created even when the domain value is null, so the
            // inbound conversion always finds a message to read.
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
            ret.TargetModel = from.TargetModel.TransformType();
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

        public static CognitiveLoadInputFeature TransformType(this proto_CognitiveLoadInputFeature from)
        {
            var ret = new CognitiveLoadInputFeature();

            ret.DataState = from.DataState;
            // The repeated fields are copied element by element into new lists, so the domain
            // array does not hold on to the message's collections.
            var shapeEnum = from.Features.Shape.GetEnumerator();
            var shapeList = new List<int>();
            while (shapeEnum.MoveNext())
            {
                shapeList.Add(shapeEnum.Current);
            }
            var valuesFlatEnum = from.Features.ValuesFlat.GetEnumerator();
            var valuesFlatList = new List<float>();
            while (valuesFlatEnum.MoveNext())
            {
                valuesFlatList.Add(valuesFlatEnum.Current);
            }
            ret.Features = new NDimArrayFloat(shapeList, valuesFlatList);
            // Read without null checks. Messages from the outbound conversion meet this need
            // because it always creates all three timestamps.
            ret.StartDataCollectTime =
                    new Timestamp(
                        from.StartDataCollectTime.SystemTime.TimestampToMicroseconds(),
                        from.StartDataCollectTime.HardwareTime.TimestampToMicroseconds(),
                        from.StartDataCollectTime.CylariaTime.TimestampToMicroseconds());
            ret.EndDataCollectTime =
                    new Timestamp(
                        from.EndDataCollectTime.SystemTime.TimestampToMicroseconds(),
                        from.EndDataCollectTime.HardwareTime.TimestampToMicroseconds(),
                        from.EndDataCollectTime.CylariaTime.TimestampToMicroseconds());
            // An unrecognized proto model number falls to Unknown in the mapping above.
            ret.TargetModel = from.TargetModel.TransformType();
            ret.Timestamp =
                    new Timestamp(
                        from.Timestamp.SystemTime.TimestampToMicroseconds(),
                        from.Timestamp.HardwareTime.TimestampToMicroseconds(),
                        from.Timestamp.CylariaTime.TimestampToMicroseconds());

            return ret;
        }
    }
}
