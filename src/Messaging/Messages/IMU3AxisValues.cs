/*
 * Holds a three-axis float reading with exact value equality, a hash over the three axes and a
 * readable text form. It carries no version or type id of its own.
 */
using System;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains three axis IMU values
    /// </summary>
    public class IMU3AxisValues
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        /// <summary>
        /// The constructor for the working IMU3AxisValues
        /// </summary>
        public IMU3AxisValues()
        {
            X = 0.0f;
            Y = 0.0f;
            Z = 0.0f;
        }

        /// <summary>
        /// The constructor for the working IMU3AxisValues
        /// </summary>
        public IMU3AxisValues(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // For X 1, Y 0 and Z -1 this prints "IMU three axis values: (X=1; Y=0; Z=-1)".
            sb.AppendFormat("IMU three axis values: (X={0}; Y={1}; Z={2})", X, Y, Z);
            return sb.ToString();
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            IMU3AxisValues other = obj as IMU3AxisValues;

            // Each axis is compared with exact float equality, so readings that differ by any
            // rounding are unequal.
            return other != null && X == other.X && Y == other.Y && Z == other.Z;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = 1615015117;
            hashCode = hashCode * -1521134295 + X.GetHashCode();
            hashCode = hashCode * -1521134295 + Y.GetHashCode();
            hashCode = hashCode * -1521134295 + Z.GetHashCode();
            return hashCode;
        }
    }
}
