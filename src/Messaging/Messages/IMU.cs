using System.Collections.Generic;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Represents a single inertial measurement unit sample (AHRS data).
    /// </summary>
    public class IMU : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The abi type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_IMU;

        /// <summary>
        /// IMU Accelrometer Data
        /// </summary>
        public IMU3AxisValues Acc { get; set; }

        /// <summary>
        /// IMU Gyroscope Data
        /// </summary>
        public IMU3AxisValues Gyro { get; set; }

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.IMU"/> class.
        /// </summary>
        public IMU()
        {
            // Every part starts as a fresh object, so ToString, Equals and GetHashCode can read
            // them before any assignment without hitting null.
            Acc = new IMU3AxisValues();
            Gyro = new IMU3AxisValues();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.IMU"/> class.
        /// </summary>
        /// <param name="acc">Accelerometer data.</param>
        /// <param name="gyro">Gyroscope data.</param>
        public IMU(IMU3AxisValues acc, IMU3AxisValues gyro)
        {
            // The given vectors are kept by reference, not copied, so later changes to them show
            // up in this sample; a null argument stays null.
            Acc = acc;
            Gyro = gyro;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Create string of this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // Acc and Gyro go through their own ToString; a null part prints as an empty value.
            builder.AppendFormat("IMU data: (Acc={0}; Gyro={1};)", Acc, Gyro);
            return builder.ToString();
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Full equality is DataEquals plus sensor info, timestamp and message version; two
            // samples with equal readings but different timestamps are not equal.
            return obj is IMU other &&
                   DataEquals(other) &&
                   EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, other.SensorInfo) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                   MessageVersion.Equals(other.MessageVersion);
        }

        /// <summary> Overrides the base object implementation of this method to check only
        /// the data (excludes sensor info, timestamp, message version, etc.).
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>true if the underlying data values are equal, false otherwise</returns>
        public virtual bool DataEquals(object obj)
        {
            // Only the two vectors are compared here, so samples taken at different times or from
            // different sensors can still match.
            return obj is IMU other &&
                   EqualityComparer<IMU3AxisValues>.Default.Equals(Acc, other.Acc) &&
                   EqualityComparer<IMU3AxisValues>.Default.Equals(Gyro, other.Gyro);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash leaves out MessageVersion, which Equals does check; that is allowed, since
            // equal objects still get equal hashes.
            var hashCode = 197398461;
            hashCode = hashCode * -1521134295 + EqualityComparer<IMU3AxisValues>.Default.GetHashCode(Acc);
            hashCode = hashCode * -1521134295 + EqualityComparer<IMU3AxisValues>.Default.GetHashCode(Gyro);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
