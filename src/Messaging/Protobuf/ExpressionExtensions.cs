/*
 * Converts a facial expression sample between domain and protobuf form. A sample is a timestamp
 * with three clocks plus two weight maps, one keyed by blendshape and one by macro expression
 * state. Outgoing, enum keys become uint map keys and microsecond counts become protobuf
 * timestamps through ProtobufUtility. Incoming, the keys are cast back and a Timestamp is rebuilt
 * from the three converted values.
 */
using System.Collections.Generic;
using System.Linq;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    public static class ExpressionExtensions
    {
        public static proto_Expression TransformType(this Expression from)
        {
            proto_Expression toExpression = new proto_Expression();
            // The protobuf Timestamp is created even when the domain timestamp is null. In that
            // case its three clock fields stay unset.
            toExpression.Timestamp = new proto_Timestamp();
            if (from.Timestamp != null)
            {
                toExpression.Timestamp.SystemTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds);
                toExpression.Timestamp.HardwareTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds);
                toExpression.Timestamp.CylariaTime = ProtobufUtility.MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds);
            }

            foreach (KeyValuePair<Blendshapes, float> entry in from.BlendshapeValues)
            {
                // Keys are sent as the enum's numeric value, so a blendshape whose value is 7 goes
                // out as map key 7. Renumbering either enum therefore changes what existing
                // messages mean.
                toExpression.Blendshapes.Add((uint)entry.Key, entry.Value);
            }
            foreach (KeyValuePair<MacroExpressionStates, float> entry in from.MacroExpressionValues)
            {
                toExpression.MacroExpressions.Add((uint)entry.Key, entry.Value);
            }
            return toExpression;
        }

        public static Expression TransformType(this proto_Expression from)
        {
            Dictionary<Blendshapes, float> blends = new Dictionary<Blendshapes, float>();
            foreach (KeyValuePair<uint, float> entry in from.Blendshapes)
            {
                // Casting a uint to the enum succeeds even for a key with no named member. Such
                // keys are kept as numeric enum values and are not dropped.
                blends[(Blendshapes)entry.Key] = entry.Value;
            }

            Dictionary<MacroExpressionStates, float> macro = new Dictionary<MacroExpressionStates, float>();
            foreach (KeyValuePair<uint, float> entry in from.MacroExpressions)
            {
                macro[(MacroExpressionStates)entry.Key] = entry.Value;
            }

            Expression msg = new Expression(blends, macro);
            // Reads from.Timestamp without a null check, so the incoming message must carry a
            // timestamp.
            msg.Timestamp = new Timestamp(
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.SystemTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.HardwareTime),
                    ProtobufUtility.TimestampToMicroseconds(from.Timestamp.CylariaTime));
            return msg;
        }

    }
}
