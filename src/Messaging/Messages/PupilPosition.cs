using System;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Class that contains the XY vector for the pupil position. Also contains the confidence level.
    /// </summary>
    public class PupilPosition
    {
        /// <summary>
        /// The two pupil position components.
        /// </summary>
        public float X { get; set; }

        public float Y { get; set; }

        /// <summary>
        /// Confidence in the pupil position.
        /// </summary>
        public float Confidence;

        /// <summary>
        /// Creates a pupil position with all values set to zero.
        /// </summary>
        public PupilPosition()
        {
            X = 0f;
            Y = 0f;
            Confidence = 0f;
        }

        /// <summary>
        /// Creates a pupil position from its vector and confidence.
        /// </summary>
        public PupilPosition(float x, float y, float confidence)
        {
            X = x;
            Y = y;
            Confidence = confidence;
        }

        /// <summary>
        /// Exact float comparison. Confidence takes part in equality just as the coordinates do.
        /// </summary>
        public override bool Equals(Object obj)
        {
            PupilPosition other = obj as PupilPosition;

            return other != null && X == other.X && Y == other.Y && Confidence == other.Confidence;
        }

        public override int GetHashCode()
        {
            // Uses the same seed as EyeGaze; the type is not part of the hash.
            var hashCode = 427089865;
            hashCode = hashCode * -1521134295 + X.GetHashCode();
            hashCode = hashCode * -1521134295 + Y.GetHashCode();
            hashCode = hashCode * -1521134295 + Confidence.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("PupilPosition: (X={0}; Y={1}; Confidence={2})", X, Y, Confidence);

            return sb.ToString();
        }
    }
}
