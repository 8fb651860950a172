namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using Msgs = IXVEVO.Cylaria.Messaging.Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class ModuleControlSignalExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.ModuleControlSignal.ModuleControlSignalType"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_ModuleControlSignal.Types.ModuleSignal"/>.</returns>
        public static proto_ModuleControlSignal.Types.ModuleSignal TransformType(this Msgs.ModuleControlSignal.ModuleControlSignalType from)
        {
            // The mapping is written out case by case rather than cast, so the numbering of the
            // two enums may differ.
            switch (from)
            {
                case Msgs.ModuleControlSignal.ModuleControlSignalType.Unknown:
                    return proto_ModuleControlSignal.Types.ModuleSignal.Unknown;
                case Msgs.ModuleControlSignal.ModuleControlSignalType.Ready:
                    return proto_ModuleControlSignal.Types.ModuleSignal.Ready;
                case Msgs.ModuleControlSignal.ModuleControlSignalType.Stop:
                    return proto_ModuleControlSignal.Types.ModuleSignal.Stop;
                // A domain value without a wire equivalent is sent as Unknown instead of failing.
                default:
                    return proto_ModuleControlSignal.Types.ModuleSignal.Unknown;
            }
        }

        /// <summary>
        /// Converts a <see cref="proto_ModuleControlSignal.Types.ModuleSignal"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.ModuleControlSignal.ModuleControlSignalType"/>.</returns>
        public static Msgs.ModuleControlSignal.ModuleControlSignalType TransformType(this proto_ModuleControlSignal.Types.ModuleSignal from)
        {
            // Wire values from a newer sender that this enum lacks arrive as numbers outside the
            // named cases.
            switch (from)
            {
                case proto_ModuleControlSignal.Types.ModuleSignal.Unknown:
                    return Msgs.ModuleControlSignal.ModuleControlSignalType.Unknown;
                case proto_ModuleControlSignal.Types.ModuleSignal.Ready:
                    return Msgs.ModuleControlSignal.ModuleControlSignalType.Ready;
                case proto_ModuleControlSignal.Types.ModuleSignal.Stop:
                    return Msgs.ModuleControlSignal.ModuleControlSignalType.Stop;
                // Any unrecognised wire value is read as Unknown, so receivers must treat Unknown
                // as no usable signal.
                default:
                    return Msgs.ModuleControlSignal.ModuleControlSignalType.Unknown;
            }
        }

        /// <summary>
        /// Converts a <see cref="Msgs.ModuleControlSignal"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_ModuleControlSignal"/>.</returns>
        public static proto_ModuleControlSignal TransformType(this Msgs.ModuleControlSignal from)
        {
            // The signal kind is the only field carried; no timestamp is sent with control
            // signals.
            return new proto_ModuleControlSignal
            {
                Signal = from.Signal.TransformType(),
            };
        }

        /// <summary>
        /// Converts a <see cref="proto_ModuleControlSignal"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.ModuleControlSignal"/>.</returns>
        public static Msgs.ModuleControlSignal TransformType(this proto_ModuleControlSignal from)
        {
            return new Msgs.ModuleControlSignal(from.Signal.TransformType());
        }
    }
}
