using System;
using System.Collections.Generic;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Message containing cognitive load data: probability that user is overloaded
    /// </summary>
    public class CognitiveLoad : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD; } }
        /// <summary>
        /// Compared in Equals but left out of the hash.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Probability that the user is cognitively overloaded
        /// </summary>
        public float CognitiveLoadValue {  get; set; }

        /// <summary>
        /// Standard Deviation of this score
        /// </summary>
        public float StandardDeviation { get; set; }

        /// <summary>
        /// The data state of the cognitive load.
        /// </summary>
        public string DataState { get; set; }

        /// <summary>
        /// The start data collect time
        /// </summary>
        public Timestamp StartDataCollectTime { get; set; }

        /// <summary>
        /// The end data collect time
        /// </summary>
        public Timestamp EndDataCollectTime { get; set; }

        /// <summary>
        /// The information about the sensor providing this Data
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// The timestamp at which this message was originally created
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.1.0");

        /// <summary>
        /// Constructor.
        /// </summary>
        public CognitiveLoad()
        {
            // Defaults make the message usable as-is. DataState is empty, not null, because
            // GetHashCode calls DataState.GetHashCode directly.
            CognitiveLoadValue = 0;
            StandardDeviation = 0;
            DataState = "";
            StartDataCollectTime = new Timestamp();
            EndDataCollectTime = new Timestamp();
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="load">Cognitive Load value</param>
        /// <param name="sd">Standard Deviation of Cognitive Load</param>
        /// <param name="dataState">The data state of the cognitive load.</param>
        /// <param name="startDataCollectTime">The start data collect time.</param>
        /// <param name="endDataCollectTime">The end data collect time.</param>
        /// <param name="timestamp">The timestamp of the data creation.</param>
        public CognitiveLoad(float load, float sd, string dataState, Timestamp startDataCollectTime, Timestamp endDataCollectTime, Timestamp timestamp)
        {
            CognitiveLoadValue = load;
            StandardDeviation = sd;
            // Not checked for null. A null DataState passes equality but makes GetHashCode throw.
            DataState = dataState;
            // The timestamp objects are stored by reference, not copied, so changes made by the
            // caller later show up in this message.
            StartDataCollectTime = startDataCollectTime;
            EndDataCollectTime = endDataCollectTime;
            Timestamp = timestamp;
            // Always a fresh SensorInfo, whatever the caller supplied elsewhere.
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the ToString() method to display an CognitiveLoad as a string.
        /// </summary>
        /// <returns>The string representation of a CognitiveLoad.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Timestamps and sensor info are left out of the text.
            str.AppendFormat("CognitiveLoad: (CognitiveLoadValue={0}; StandardDeviation={1}; DataState={2};)",
                                               CognitiveLoadValue, StandardDeviation, DataState);
            return str.ToString();
        }

        /// <summary>
        /// Overrides the Equals method to compare the CognitiveLoad.
        /// </summary>
        /// <param name="obj">The CognitiveLoad to compare.</param>
        /// <returns>True if the CognitiveLoad objects have the same data.</returns>
        public override bool Equals(object obj)
        {
            var toCheck = obj as CognitiveLoad;

            // SensorInfo takes no part in equality here, unlike Audio and CameraImage.
            return toCheck != null && DataEquals(toCheck) &&
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, toCheck.Timestamp) &&
                MessageVersion.Equals(toCheck.MessageVersion);
        }

        /// <summary>
        /// Equals based on data in the message
        /// </summary>
        /// <param name="obj">The object to compare with the current object</param>
        /// <returns>The checker result.</returns>
        public virtual bool DataEquals(object obj)
        {
            var toCheck = obj as CognitiveLoad;
            // Uses exact float equality for the score and its deviation, so NaN values never
            // compare equal.
            return toCheck != null &&
                CognitiveLoadValue == toCheck.CognitiveLoadValue &&
                StandardDeviation == toCheck.StandardDeviation &&
                DataState == toCheck.DataState &&
                EqualityComparer<Timestamp>.Default.Equals(StartDataCollectTime, toCheck.StartDataCollectTime) &&
                EqualityComparer<Timestamp>.Default.Equals(EndDataCollectTime, toCheck.EndDataCollectTime);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 1935487078;
            hashCode = hashCode * -1521134295 + CognitiveLoadValue.GetHashCode();
            hashCode = hashCode * -1521134295 + StandardDeviation.GetHashCode();
            // Throws NullReferenceException when DataState is null. The parameterized constructor
            // allows that case.
            hashCode = hashCode * -1521134295 + DataState.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(StartDataCollectTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(EndDataCollectTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }
    }
}
