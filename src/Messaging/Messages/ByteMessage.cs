using System;
using System.Collections.Generic;
using System.Text;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Message containing a byte array
    /// </summary>
    public class ByteMessage : IDomainType, IVersioned
    {
        /// <summary>
        /// Base ABI Type
        /// </summary>
        public UInt32 ABIType { get { return MessageTypes.ABI_MESSAGE_BYTE_MESSAGE; } }
        /// <summary>
        /// Set to LatestMessageVersion by both constructors. Equals compares it, but GetHashCode
        /// does not.
        /// </summary>
        public MessageVersion MessageVersion { get; set; }

        /// <summary>
        /// Message ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Message text
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Latest message version number.
        /// </summary>
        public static readonly MessageVersion LatestMessageVersion = new MessageVersion("1.0.0");

        /// <summary>
        /// Constructor.
        /// </summary>
        public ByteMessage()
        {
            // Empty strings, not null, so ToString and equality never see null from this
            // constructor.
            Id = "";
            Message = "";
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">The ID for the ByteMessage.</param>
        /// <param name="message">The message to be stored.</param>
        public ByteMessage(string id, string message)
        {
            // Either argument may be null. The string == operator and EqualityComparer both handle
            // null.
            Id = id;
            Message = message;
            MessageVersion = LatestMessageVersion;
        }

        /// <summary>
        /// Overrides the ToString() method to display a ByteMessage as a string.
        /// </summary>
        /// <returns>The string representation of a ByteMessage.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("ByteMessage: (ID={0}; Message={1};)", Id, Message);
            return str.ToString();
        }

        /// <summary>
        /// Overrides the Equals method to compare the ByteMessages.
        /// </summary>
        /// <param name="obj">The ByteMessage to be compared.</param>
        /// <returns>True,  if the ByteMessages have the exact  same data.</returns>
        public override bool Equals(object obj)
        {
            var toCheck = obj as ByteMessage;
            // Uses ordinal string equality. A null or non-ByteMessage argument returns false.
            return toCheck != null && Id == toCheck.Id &&
                   Message == toCheck.Message && MessageVersion.Equals(toCheck.MessageVersion);
        }

        /// <summary>
        /// Gets the hash code which corresponds to the data.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = 734100100;
            // EqualityComparer returns 0 for a null string, so a null Id or Message does not throw
            // here.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Message);
            return hashCode;
        }
    }
}
