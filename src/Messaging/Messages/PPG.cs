using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Photoplethysmography information
    /// </summary>
    public class PPG : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Latest message version
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Gets or sets individual PPG Value.
        /// </summary>
        public List<uint> PpgValues { get; set; }

        /// <summary>
        /// Class's internal sensor info object.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Class' internal timestamp object
        /// <seealso cref="Timestamp"/>
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Gets the type (signifier of the class type lower level protocol shuttles around) of message object this class represents.
        ///
        /// The value returned by this object should always be present in the MessageTypes class.
        /// </summary>
        /// <value>The ABI type.</value>
        public uint ABIType => MessageTypes.ABI_MESSAGE_PPG;

        /// <summary>
        /// The version of the message.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PPG"/> class.
        /// </summary>
        public PPG()
        {
            // There is a public setter, but PpgValues starts as an empty list, so ToString and
            // DataEquals work on a new instance.
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            PpgValues = new List<uint>();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PPG"/> class.
        /// </summary>
        /// <param name="values">The ppg values.</param>
        public PPG(List<uint> values)
        {
            // The caller's list is kept by reference and not copied; passing null makes ToString,
            // DataEquals and GetHashCode throw.
            PpgValues = values;
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Create string from this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("PPG: (");
            // Raw values are printed with commas between them, for example "PPG: (12, 40, 7)".
            builder.Append(string.Join(", ", PpgValues));
            builder.Append(")");
            return builder.ToString();
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            return obj is PPG ppg &&
                   DataEquals(ppg) &&
                   EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, ppg.SensorInfo) &&
                   EqualityComparer<Timestamp>.Default.Equals(Timestamp, ppg.Timestamp) &&
                   MessageVersion.Equals(ppg.MessageVersion);
        }

        /// <summary>
        /// Overrides the base object implementation of this method to check only
        /// the data (excludes sensor info, timestamp, message version, etc.).
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>true if the underlying data values are equal, false otherwise</returns>
        public virtual bool DataEquals(object obj)
        {
            // The values are compared element by element in order, so [1,2] and [2,1] are
            // different.
            return obj is PPG ppg &&
                   PpgValues.SequenceEqual(ppg.PpgValues);
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 136127742;
            // The values are hashed in order, as DataEquals compares them.
            hashCode = hashCode * -1521134295 + SequenceHash.Of(PpgValues);
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
