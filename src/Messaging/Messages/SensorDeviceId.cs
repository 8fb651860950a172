using System;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// A container for identifying a unique sensor/device.
    /// </summary>
    public class SensorDeviceId : ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SensorDeviceId"/> class.
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="subId">Sub identifier.</param>
        public SensorDeviceId(string id, string subId)
        {
            // Null is accepted for both parts and then prints as an empty piece around ':'.
            ID = id;
            SubID = subId;
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the sub identifier.
        /// </summary>
        /// <value>The sub identifier.</value>
        public string SubID { get; set; }

        /// <summary>
        /// Create a string from this object.
        /// </summary>
        /// <returns>The string.</returns>
        public override string ToString()
        {
            // The ':' separator can be ambiguous: "a:b" with "c" and "a" with "b:c" print the same
            // string but are not equal.
            return ID + ":" + SubID;
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is SensorDeviceId))
            {
                return false;
            }

            var id = (SensorDeviceId)obj;
            // Both ID and SubID must match exactly, compared by ordinal value.
            return ID == id.ID && SubID == id.SubID;
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -1462583248;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SubID);
            return hashCode;
        }

        /// <summary>
        /// Copy this instance.
        /// </summary>
        /// <returns>A copy of the object as an object.</returns>
        public object Clone()
        {
            // A shallow copy is enough because both fields are immutable strings.
            return new SensorDeviceId(ID, SubID);
        }
    }
}
