using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Message containing cognitive load data: probability that user is overloaded
    /// </summary>
    public class CognitiveLoadInputFeature : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_COGNITIVE_LOAD_INPUT_FEATURE; } }
        /// <summary>
        /// Compared in Equals but not hashed.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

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
        /// The list of n dimension arrays of cognitive load input features
        /// </summary>
        public NDimArrayFloat Features { get; set; }

        /// <summary>
        /// The targeted model verion of the input features
        /// </summary>
        public enum CognitiveLoadTargetModel
        {
            /// <summary> 
            /// Enable unknown version.
            /// </summary>
            Unknown = 0,
            /// <summary> 
            /// Enable eye data.
            /// </summary>
            EyeTracking = 1,
            /// <summary> 
            /// Enable eye and ppg data.
            /// </summary>
            EyeTrackingPPG = 2
        }

        /// <summary>
        /// The targeted used model with the input features
        /// </summary>
        public CognitiveLoadTargetModel TargetModel { get; set; }

        /// <summary>
        /// The timestamp at which this message was originally created
        /// </summary>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The information about the sensor providing this Data
        /// </summary>
        public SensorInfo SensorInfo { get; set; }
        

        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.1.0");

        /// <summary>
        /// Constructor.
        /// </summary>
        public CognitiveLoadInputFeature()
        {
            // TargetModel is not set here, so it keeps its default of Unknown (0).
            DataState = "";
            StartDataCollectTime = new Timestamp();
            EndDataCollectTime = new Timestamp();
            // An empty array, not null, so DataEquals can call Features.Equals without a null
            // check.
            Features = new NDimArrayFloat();
            Timestamp = new Timestamp();
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dataState">The data state of the cognitive load input feature</param>
        /// <param name="features">The list of cognitcve load input features</param>
        /// <param name="startDataCollectTime">The start data collect time.</param>
        /// <param name="endDataCollectTime">The end data collect time.</param>
        /// <param name="targetModel">The targeted model version</param>
        /// <param name="timestamp">The timestamp of the data creation.</param>
        public CognitiveLoadInputFeature(
            string dataState,
            NDimArrayFloat features,
            Timestamp startDataCollectTime,
            Timestamp endDataCollectTime,
            CognitiveLoadTargetModel targetModel,
            Timestamp timestamp)
        {
            DataState = dataState;
            StartDataCollectTime = startDataCollectTime;
            EndDataCollectTime = endDataCollectTime;
            // A null features argument makes DataEquals throw when it calls Features.Equals.
            Features = features;
            TargetModel = targetModel;
            Timestamp = timestamp;
            SensorInfo = new SensorInfo();
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the Equals method to compare the CognitiveLoadInputFeature.
        /// </summary>
        /// <param name="obj">The CognitiveLoadInputFeature to compare.</param>
        /// <returns>True if the CognitiveLoadInputFeature objects have the same data.</returns>
        public override bool Equals(object obj)
        {
            var toCheck = obj as CognitiveLoadInputFeature;

            // Like CognitiveLoad, this type leaves SensorInfo out of equality.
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
            CognitiveLoadInputFeature toCheck = obj as CognitiveLoadInputFeature;

            return toCheck != null &&
                DataState == toCheck.DataState &&
                TargetModel == toCheck.TargetModel &&
                Features.Equals(toCheck.Features) &&
                EqualityComparer<Timestamp>.Default.Equals(StartDataCollectTime, toCheck.StartDataCollectTime) &&
                EqualityComparer<Timestamp>.Default.Equals(EndDataCollectTime, toCheck.EndDataCollectTime);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 848025870;
            // Features and TargetModel are not hashed. Objects that are equal still get equal
            // hashes, because every hashed field is also compared in Equals.
            hashCode = hashCode * -1521134295 + DataState.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(StartDataCollectTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(EndDataCollectTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);

            return hashCode;
        }

        /// <summary>
        /// Overrides the ToString() method to display an CognitiveLoadInputFeature as a string.
        /// </summary>
        /// <returns>The string representation of a CognitiveLoadInputFeature.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Only DataState is printed. Feature values and shape are left out.
            str.AppendFormat("CognitiveLoadInputFeature: (DataState={0};)", DataState);

            return str.ToString();
        }
    }

    /// <summary>
    ///  The n dimension float array
    /// </summary>
    public class NDimArrayFloat
    {
        /// <summary>
        /// The shape (n dimension) of a n dimension array 
        /// </summary>
        public List<Int32> Shape { get; set; }

        /// <summary>
        /// The values of a n dimension float array flatned as an 1 dimension array
        /// </summary>
        public List<float> ValuesFlat { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public NDimArrayFloat()
        {
            // Empty lists, so two default arrays are equal.
            Shape = new List<Int32>();
            ValuesFlat = new List<float>();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="shape">The shape (n dimension) of the n dimension array</param>
        /// <param name="valuesFlat">The values in the n dimension arary, flatten as an 1 dimension array</param>
        public NDimArrayFloat(
            List<Int32> shape,
            List<float> valuesFlat)
        {
            // Nothing checks that the product of Shape matches ValuesFlat.Count. For example,
            // shape [2,3] expects 6 values.
            Shape = shape;
            ValuesFlat = valuesFlat;
        }

        /// <summary>
        /// Overrides the Equals method to compare the NDimArrayFloat.
        /// </summary>
        /// <param name="obj">The NDimArrayFloat to compare.</param>
        /// <returns>True if the NDimArrayFloat objects have the same shape and values.</returns>
        public override bool Equals(object obj)
        {
            var toCheck = obj as NDimArrayFloat;

            // Shape and values must match element by element and in order. Shape [6] and shape
            // [2,3] with the same values are not equal. Null lists make this throw.
            return toCheck != null &&
                Shape.SequenceEqual(toCheck.Shape) &&
                ValuesFlat.SequenceEqual(toCheck.ValuesFlat);
        }
    }
}
