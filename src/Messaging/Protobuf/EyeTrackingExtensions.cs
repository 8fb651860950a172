namespace IXVEVO.Cylaria.Messaging.Protobuf
{
    using static ProtobufUtility;
    using Msgs = Messages;

    /// <summary>
    /// A set of extensions to transform domain object types into their protobuf equivalents.
    /// </summary>
    public static class EyeTrackingExtensions
    {
        /// <summary>
        /// Converts a <see cref="Msgs.PupilPosition"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_PupilPosition"/>.</returns>
        public static proto_PupilPosition TransformType(this Msgs.PupilPosition from)
        {
            return new proto_PupilPosition { X = from.X, Y = from.Y };
        }

        /// <summary>
        /// Converts a <see cref="proto_PupilPosition"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.PupilPosition"/>.</returns>
        public static Msgs.PupilPosition TransformType(this proto_PupilPosition from, float confidence)
        {
            return new Msgs.PupilPosition(@from.X, @from.Y, confidence);
        }

        /// <summary>
        /// Converts a <see cref="Msgs.EyeGaze"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_EyeGaze"/>.</returns>
        public static proto_EyeGaze TransformType(this Msgs.EyeGaze from)
        {
            return new proto_EyeGaze { X = from.X, Y = from.Y, Z = from.Z };
        }

        /// <summary>
        /// Converts a <see cref="proto_EyeGaze"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.EyeGaze"/>.</returns>
        public static Msgs.EyeGaze TransformType(this proto_EyeGaze from, float confidence)
        {
            return new Msgs.EyeGaze(@from.X, @from.Y, @from.Z, confidence);
        }

        /// <summary>
        /// Converts a <see cref="Msgs.EyeTracking"/> domain type into its protobuf equivalent.
        /// </summary>
        /// <returns>The protobuf equivalent, <see cref="proto_EyeTracking"/>.</returns>
        public static proto_EyeTracking TransformType(this Msgs.EyeTracking from)
        {
            // Every optional field of the domain frame is checked before use, so a frame with a
            // missing eye or missing gaze still converts and only the missing parts are left unset
            // on the wire.
            var data = new proto_EyeTracking();

            // A missing left eye leaves all left-eye fields at their protobuf defaults, including
            // zero dilation and openness, with their confidences also at zero.
            if (from.LeftEye != null)
            {
                if (from.LeftEye.Gaze != null)
                {
                    // Confidence travels as a separate field beside the gaze message, because the
                    // protobuf gaze type carries only the coordinates.
                    data.LeftGaze = from.LeftEye.Gaze.TransformType();
                    data.LeftGazeConfidence = from.LeftEye.Gaze.Confidence;
                }

                if (from.LeftEye.PupilPosition != null)
                {
                    data.LeftPupilPosition = from.LeftEye.PupilPosition.TransformType();
                    data.LeftPupilPositionConfidence = from.LeftEye.PupilPosition.Confidence;
                }

                // Dilation and openness are plain values, not messages, so they are copied without
                // a null check once the eye itself exists.
                data.LeftPupilDilation = from.LeftEye.PupilDilation;
                data.LeftPupilDilationConfidence = from.LeftEye.PupilDilationConfidence;

                data.LeftEyeOpenness = from.LeftEye.Openness;
                data.LeftEyeOpennessConfidence = from.LeftEye.OpennessConfidence;
            }

            if (from.RightEye != null)
            {
                if (from.RightEye.Gaze != null)
                {
                    data.RightGaze = from.RightEye.Gaze.TransformType();
                    data.RightGazeConfidence = from.RightEye.Gaze.Confidence;
                }

                if (from.RightEye.PupilPosition != null)
                {
                    data.RightPupilPosition = from.RightEye.PupilPosition.TransformType();
                    data.RightPupilPositionConfidence = from.RightEye.PupilPosition.Confidence;
                }

                data.RightPupilDilation = from.RightEye.PupilDilation;
                data.RightPupilDilationConfidence = from.RightEye.PupilDilationConfidence;

                data.RightEyeOpenness = from.RightEye.Openness;
                data.RightEyeOpennessConfidence = from.RightEye.OpennessConfidence;
            }

            // Combined gaze is optional in the same way as the per-eye gaze; when it is absent the
            // message field stays unset.
            if (from.CombinedGaze != null)
            {
                data.CombinedGaze = from.CombinedGaze.TransformType();
                data.CombinedGazeConfidence = from.CombinedGaze.Confidence;
            }

            // Unlike the other converters, this one reads the timestamp without a null check, so
            // the domain frame must always carry a timestamp.
            data.Timestamp = new proto_Timestamp
            {
                SystemTime = MicrosecondsToTimestamp(from.Timestamp.SystemTimeMicroSeconds),
                HardwareTime = MicrosecondsToTimestamp(from.Timestamp.HardwareTimeMicroSeconds),
                CylariaTime = MicrosecondsToTimestamp(from.Timestamp.CylariaTimeMicroSeconds),
            };

            return data;
        }

        /// <summary>
        /// Converts a <see cref="proto_EyeTracking"/> protobuf type into its domain equivalent.
        /// </summary>
        /// <returns>The domain equivalent, <see cref="Msgs.EyeTracking"/>.</returns>
        public static Msgs.EyeTracking TransformType(this proto_EyeTracking from)
        {
            // Both eyes are always built on the way back, even if the sender had no data for one;
            // the missing sub-messages become null and the scalar fields arrive as zero.
            var leftEye = new Msgs.Eye(from.LeftGaze?.TransformType(from.LeftGazeConfidence),
                from.LeftPupilPosition?.TransformType(from.LeftPupilPositionConfidence),
                from.LeftPupilDilation, from.LeftPupilDilationConfidence,
                from.LeftEyeOpenness, from.LeftEyeOpennessConfidence);
            var rightEye = new Msgs.Eye(from.RightGaze?.TransformType(from.RightGazeConfidence),
                from.RightPupilPosition?.TransformType(from.RightPupilPositionConfidence),
                from.RightPupilDilation, from.RightPupilDilationConfidence,
                from.RightEyeOpenness, from.RightEyeOpennessConfidence);
            var combinedGaze = from.CombinedGaze?.TransformType(from.CombinedGazeConfidence);
            // A missing wire timestamp is passed through the null-conditional operator, so the
            // conversion helper receives null for each of the three clocks.
            return new Msgs.EyeTracking(leftEye, rightEye, combinedGaze)
            {
                Timestamp = new Msgs.Timestamp(
                TimestampToMicroseconds(from.Timestamp?.SystemTime),
                TimestampToMicroseconds(from.Timestamp?.HardwareTime),
                TimestampToMicroseconds(from.Timestamp?.CylariaTime)),
            };
        }
    }
}
