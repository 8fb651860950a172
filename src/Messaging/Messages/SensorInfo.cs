using System;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    /// Static information about a sensor
    /// </summary>
    public class SensorInfo : ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SensorInfo"/> class.
        /// </summary>
        public SensorInfo()
        {
            // Empty strings rather than null, so the parameterless instances compare equal to each
            // other.
            DeviceID = new SensorDeviceId("", "");
            Location = "";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.SensorInfo"/> class,
        /// initialized a sensor with a known device id and location.
        ///
        /// deviceId - a device ID
        /// location - descriptive location of a body part in XYZ space on the user.
        /// </summary>
        /// <param name="deviceId">Device identifier.</param>
        /// <param name="location">Location.</param>
        public SensorInfo(SensorDeviceId deviceId, string location)
        {
            // The device ID is kept by reference; a null one is allowed and compared as null.
            DeviceID = deviceId;
            Location = location;
        }

        /// <summary>
        /// Device identifier (this is the logical top-level "this is a sensor from X"). For a real device it's the device ID
        /// rather than the sensor's id, but for logical devices (such as processed data from multiple sources) we will provide
        /// some form of the originating data's ids.
        /// <seealso cref="SensorDeviceId"/>
        /// </summary>
        public SensorDeviceId DeviceID { get; set; }

        /// <summary>
        /// Physical location in 3D space
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is SensorInfo))
            {
                return false;
            }

            var info = (SensorInfo)obj;
            // DeviceID is compared by value through SensorDeviceId.Equals, not by reference.
            return EqualityComparer<SensorDeviceId>.Default.Equals(DeviceID, info.DeviceID) &&
                   Location == info.Location;
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -49658412;
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorDeviceId>.Default.GetHashCode(DeviceID);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Location);
            return hashCode;
        }

        /// <summary>
        /// Copy this instance.
        /// </summary>
        /// <returns>A copy this instance as an object.</returns>
        public object Clone()
        {
            // DeviceID is reset to null, so a null one stays null in the copy.
            var copy = new SensorInfo
            {
                DeviceID = null,
                Location = Location
            };

            if (DeviceID != null)
            {
                copy.DeviceID = DeviceID.Clone() as SensorDeviceId;
            }

            return copy;
        }
    }
}
