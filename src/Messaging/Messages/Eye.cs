using System;
using System.Text;
using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Holds one eye's gaze, pupil position, dilation and openness, each with its own confidence.
    /// </summary>
    public class Eye
    {
        /// <summary>
        /// Gaze is the Direction of the eye in units. 
        /// </summary>
        public EyeGaze Gaze { get; set; }

        /// <summary>
        /// Position of the eye.
        /// </summary>
        public PupilPosition Position { get; set; }

        /// <summary>
        /// A two dimentional vector for the pupil's position relative to the eye ball.
        /// </summary>
        public PupilPosition PupilPosition { get; set; }

        /// <summary>
        /// The demeter of the pupil in mm.
        /// </summary>
        public float PupilDilation { get; set; }

        /// <summary>
        /// Confidence in the pupil dilation.
        /// </summary>
        public float PupilDilationConfidence { get; set; }

        /// <summary>
        /// Openness of the eye in mm.
        /// </summary>
        public float Openness { get; set; }

        /// <summary>
        /// Confidence in the eye's openness.
        /// </summary>
        public float OpennessConfidence { get; set; }

        /// <summary>
        /// Creates an eye with default values.
        /// </summary>
        public Eye()
        {
            // Position is not set here and stays null; only PupilPosition is filled in.
            Gaze = new EyeGaze();
            PupilPosition = new PupilPosition();
            PupilDilation = 0.0f;
            PupilDilationConfidence = 0.0f;
            Openness = 0.0f;
            OpennessConfidence = 0.0f;
        }

        /// <summary>
        /// A constructor that takes the following parameters.
        /// Gaze is the direction of the eye.
        /// PupilPosition is a two dimentional vector for the pupil's position relative to the eye ball.
        /// PupilDilation is the demeter of the pupil in mm.
        /// PupilDilationConfidence is the confidence of the pupil dilation.
        /// Openness is the openness of the eye in mm.
        /// OpennessConfidence is the confidence in the eye's openness.
        /// </summary>
        public Eye(EyeGaze gaze, PupilPosition pupilPosition, float pupilDilation, 
            float pupilDilationConfidence, float openness, float opennessConfidence)
        {
            // The references are stored without copying, so later changes to the passed objects
            // show through. Null is accepted.
            Gaze = gaze;
            PupilPosition = pupilPosition;
            PupilDilation = pupilDilation;
            PupilDilationConfidence = pupilDilationConfidence;
            Openness = openness;
            OpennessConfidence = opennessConfidence;
        }

        /// <summary>
        /// Position takes no part in equality, hashing or ToString; only PupilPosition does.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            Eye other = obj as Eye;

            // The default comparers treat two nulls as equal and defer to the overridden Equals
            // otherwise.
            return other != null && EqualityComparer<EyeGaze>.Default.Equals(Gaze, other.Gaze) &&
                EqualityComparer<PupilPosition>.Default.Equals(PupilPosition, other.PupilPosition) &&
                PupilDilation == other.PupilDilation && PupilDilationConfidence == other.PupilDilationConfidence &&
                Openness == other.Openness && OpennessConfidence == other.OpennessConfidence;
        }

        public override int GetHashCode()
        {
            var hashCode = -629974740;
            hashCode = hashCode * -1521134295 + EqualityComparer<EyeGaze>.Default.GetHashCode(Gaze);
            hashCode = hashCode * -1521134295 + EqualityComparer<PupilPosition>.Default.GetHashCode(PupilPosition);
            hashCode = hashCode * -1521134295 + PupilDilation.GetHashCode();
            hashCode = hashCode * -1521134295 + PupilDilationConfidence.GetHashCode();
            hashCode = hashCode * -1521134295 + Openness.GetHashCode();
            hashCode = hashCode * -1521134295 + OpennessConfidence.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The arguments are ordered to match the placeholders: openness values are {2} and
            // {3}, dilation values are {4} and {5}.
            sb.AppendFormat("Eye: (Gaze={0}; PupilPosition={1}; Openness=(Openness={2}; Confidence={3}); PupilDilation=(PupilDilation={4}; Confidence={5});)",
                Gaze, PupilPosition, Openness, OpennessConfidence, PupilDilation, PupilDilationConfidence);
            return sb.ToString();
        }
    }
}
