/*
 * Holds one facial-expression sample as two maps from enum members to float weights, one for
 * blendshapes and one for macro expression states, with sensor info, a timestamp and a message
 * version. The constructor fills both maps with every enum member at 0, so the setters only
 * overwrite existing entries. DataEquals compares the weights. Equals adds sensor info, timestamp
 * and version, and the hash covers the weights, sensor info and timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the Expression data for the IXVEVO Cylaria "one to one" sensor
    /// </summary>
    public class Expression : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Contains the values of the blendshapes
        /// </summary>
        public Dictionary<Blendshapes, float> BlendshapeValues { get; }

        /// <summary>
        /// Contains the values of the Macro Expressions
        /// </summary>
        public Dictionary<MacroExpressionStates, float> MacroExpressionValues { get; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_EXPRESSION; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        public Expression()
        {
            BlendshapeValues = new Dictionary<Blendshapes, float> { };
            // Every enum member is inserted with 0, so a lookup by any defined member never
            // misses, and a later merge leaves untouched keys at 0.
            foreach (Blendshapes blendshape in Enum.GetValues(typeof(Blendshapes)))
            {
                BlendshapeValues[blendshape] = 0.0f;
            }

            MacroExpressionValues = new Dictionary<MacroExpressionStates, float> { };
            foreach (MacroExpressionStates macroExpr in Enum.GetValues(typeof(MacroExpressionStates)))
            {
                MacroExpressionValues[macroExpr] = 0.0f;
            }

            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every key already exists; the given
        /// maps then overwrite only their own keys. For example, a blendshape map holding one key
        /// at 0.5 yields that key at 0.5 and all other blendshapes at 0.
        /// </summary>
        public Expression(Dictionary<Blendshapes, float> blendshapes, Dictionary<MacroExpressionStates, float> macroExpressions) : this()
        {
            SetBlendshapeValues(blendshapes);
            SetMacroExpressionValues(macroExpressions);
        }

        /// <summary>
        /// Updates the Dictionary with the new Values
        /// </summary>
        public void SetBlendshapeValues(Dictionary<Blendshapes, float> blendshapes)
        {
            // Merges rather than replaces: keys not in the argument keep their current values, and
            // an empty map changes nothing. A key cast from an undefined enum value would become a
            // new entry and change Count.
            foreach (var item in blendshapes)
            {
                BlendshapeValues[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// Updates the Dictionary with the new Values
        /// </summary>
        public void SetMacroExpressionValues(Dictionary<MacroExpressionStates, float> macroExpressions)
        {
            // Uses the same merge rule as SetBlendshapeValues, applied to the macro expression
            // map.
            foreach (var item in macroExpressions)
            {
                MacroExpressionValues[item.Key] = item.Value;
            }
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            Expression other = obj as Expression;

            return other != null && DataEquals(other) &&
                EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            Expression other = obj as Expression;
            bool result = true;
            // Equal counts are checked first; with those equal, looking up each of this object's
            // keys in the other map detects any mismatch in the key sets.
            if (other != null && BlendshapeValues.Count == other.BlendshapeValues.Count && MacroExpressionValues.Count == other.MacroExpressionValues.Count)
            {
                try
                {
                    foreach (var pair in BlendshapeValues)
                    {
                        // Weights compare with exact float equality, so 0.5f and 0.50001f differ.
                        if (other.BlendshapeValues[pair.Key] != pair.Value)
                        {
                            result = false;
                            // break leaves only the current loop; the macro loop still runs but
                            // cannot set result back to true.
                            break;
                        }
                    }

                    foreach (var pair in MacroExpressionValues)
                    {
                        if (other.MacroExpressionValues[pair.Key] != pair.Value)
                        {
                            result = false;
                            break;
                        }
                    }
                }
                catch (KeyNotFoundException)
                {
                    // A key present here but missing from the other map throws on lookup, and that
                    // is treated as inequality.
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = 1884218150;
            // The entries are hashed in any order, as DataEquals looks them up by key.
            hashCode = hashCode * -1521134295 + BlendshapeValues.Aggregate(0, (h, p) => h ^ HashCode.Combine(p.Key, p.Value));
            hashCode = hashCode * -1521134295 + MacroExpressionValues.Aggregate(0, (h, p) => h ^ HashCode.Combine(p.Key, p.Value));
            // MessageVersion is left out of the hash; every hashed part is compared in Equals, so
            // objects equal under Equals still hash alike.
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Each entry prints as [key, value].
            return "Facial Expression: (" +
                "blendshapes=" + string.Join(", ", BlendshapeValues) + "; " +
                "macroExpressions=" + string.Join(", ", MacroExpressionValues) + ";" +
                ")";
        }
    }
}
