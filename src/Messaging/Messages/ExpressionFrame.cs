using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;


namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Contains the Expression Frame for the IXVEVO Cylaria "one to one" sensor
    /// </summary>
    public class ExpressionFrame : IDomainType, ISensorInfo, IVersioned
    {
        /// <summary>
        /// The latest version of the message
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Contains the individual Expression data points
        /// </summary>
        public List<Expression> Data { get; }

        /// <inheritdoc/>
        public SensorInfo SensorInfo { get; set; }

        /// <inheritdoc/>
        public Timestamp Timestamp { get; set; }

        /// <summary>
        /// The ID of the type
        /// </summary>
        public uint ABIType { get { return MessageTypes.ABI_MESSAGE_EXPRESSION_FRAME; } }

        /// <inheritdoc/>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// SensorInfo starts as a fresh default, as in the single-sample types.
        /// </summary>
        public ExpressionFrame()
        {
            Data = new List<Expression>();
            SensorInfo = new SensorInfo();
            Timestamp = new Timestamp();
            MessageVersion = LatestMessageVersion;
        }

        /// <inheritdoc/>
        public override bool Equals(Object obj)
        {
            ExpressionFrame other = obj as ExpressionFrame;

            // The samples are compared in order using Expression.Equals, which includes each
            // sample's timestamp and version.
            return other != null && Data.SequenceEqual(other.Data) && 
                EqualityComparer<Timestamp>.Default.Equals(Timestamp, other.Timestamp) &&
                MessageVersion.Equals(other.MessageVersion);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            var hashCode = -1807255430;
            hashCode = hashCode * -1521134295 + SequenceHash.Of(Data);
            hashCode = hashCode * -1521134295 + EqualityComparer<Timestamp>.Default.GetHashCode(Timestamp);
            return hashCode;
        }

        /// <inheritdoc/>
        public virtual bool DataEquals(Object obj)
        {
            // An empty frame matches any other empty frame.
            bool result = false;
            ExpressionFrame other = obj as ExpressionFrame;
            if (other != null && Data.Count == other.Data.Count)
            {
                result = true;
                for (int i = 0; i < Data.Count; i++)
                {
                    // The loop does not stop at the first mismatch; every pair is compared.
                    result &= Data[i].DataEquals(other.Data[i]);
                }
            }
            return result;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("ExpressionFrame: (");
            // Each sample is printed followed by a space, so the text ends with a trailing space
            // before the closing bracket.
            foreach (Expression expression in Data)
            {
                sb.Append(expression.ToString());
                sb.Append(" ");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
