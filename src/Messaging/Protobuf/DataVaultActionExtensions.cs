/*
 * Converts data vault actions between domain and protobuf form. The enum overloads pair
 * Start_Recording with StartRecording and Stop_Recording with StopRecording, and send anything
 * else to Unknown on either side. The message overloads carry that single action value, reading
 * the domain field m_action directly.
 */
using System;

using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    internal static class DataVaultActionExtensions
    {
        /// <summary>
        /// Example: domain Unknown, or an undefined cast value, becomes protobuf Unknown.
        /// </summary>
        public static proto_DataVaultAction.Types.DataVaultActionType TransformType(this DataVaultAction.DataVaultActionType from)
        {
            switch (from)
            {
                case DataVaultAction.DataVaultActionType.Start_Recording:
                    return proto_DataVaultAction.Types.DataVaultActionType.StartRecording;
                case DataVaultAction.DataVaultActionType.Stop_Recording:
                    return proto_DataVaultAction.Types.DataVaultActionType.StopRecording;
                default:
                    return proto_DataVaultAction.Types.DataVaultActionType.Unknown;
            }
        }

        public static DataVaultAction.DataVaultActionType TransformType(this proto_DataVaultAction.Types.DataVaultActionType from)
        {
            switch (from)
            {
                case proto_DataVaultAction.Types.DataVaultActionType.StartRecording:
                    return DataVaultAction.DataVaultActionType.Start_Recording;
                case proto_DataVaultAction.Types.DataVaultActionType.StopRecording:
                    return DataVaultAction.DataVaultActionType.Stop_Recording;
                default:
                    return DataVaultAction.DataVaultActionType.Unknown;
            }
        }

        public static proto_DataVaultAction TransformType(this DataVaultAction from)
        {
            return new proto_DataVaultAction
            {
                Action = from.m_action.TransformType()
            };
        }

        /// <summary>
        /// The decoded action is the only value passed to the DataVaultAction constructor.
        /// </summary>
        public static DataVaultAction TransformType(this proto_DataVaultAction from)
        {
            return new DataVaultAction(from.Action.TransformType());
        }
    }
}
