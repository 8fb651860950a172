using System;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Class that contains the XYZ vector for the gaze position. Also contains the confidence level.
    /// </summary>
    public class EyeGaze
    {
        /// <summary>
        /// Components of the gaze direction vector.
        /// </summary>
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        /// <summary>
        /// Confidence in the gaze.
        /// </summary>
        public float Confidence;

        /// <summary>
        /// Creates a gaze with all values set to zero.
        /// </summary>
        public EyeGaze()
        {
            X = 0.0f;
            Y = 0.0f;
            Z = 0.0f;
            Confidence = 0.0f;
        }

        /// <summary>
        /// Creates a gaze from its vector and confidence.
        /// </summary>
        public EyeGaze(float x, float y, float z, float confidence)
        {
            X = x;
            Y = y;
            Z = z;
            Confidence = confidence;
        }

        /// <summary>
        /// Exact float comparison on all four values. NaN in any component makes a gaze unequal
        /// even to itself.
        /// </summary>
        public override bool Equals(Object obj)
        {
            EyeGaze other = obj as EyeGaze;

            return other != null && X == other.X && Y == other.Y && Z == other.Z && Confidence == other.Confidence;
        }

        public override int GetHashCode()
        {
            // Combines X, Y, Z and confidence in the same order Equals uses.
            var hashCode = 427089865;
            hashCode = hashCode * -1521134295 + X.GetHashCode();
            hashCode = hashCode * -1521134295 + Y.GetHashCode();
            hashCode = hashCode * -1521134295 + Z.GetHashCode();
            hashCode = hashCode * -1521134295 + Confidence.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("EyeGaze: (X={0}; Y={1}; Z={2}; Confidence={3})", X, Y, Z, Confidence);

            return sb.ToString();
        }
    }
}
