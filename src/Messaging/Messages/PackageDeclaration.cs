using System.Collections.Generic;

namespace IXVEVO.Cylaria.Messaging.Messages
{
    /// <summary>
    ///
    /// Defines the contents of the package added to the front of the message header
    ///
    /// Package declaration (should be the first transmission sent)
    ///
    /// contains additional client data (i99 if the MessageProcessor is running it will also connect to it/query it for permission to connect)
    /// </summary>
    public class PackageDeclaration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration"/> class.
        /// </summary>
        public PackageDeclaration()
        {
            // Only this constructor sets SensorInfo to a non-null empty value. The others leave it
            // null unless info is passed.
            SensorInfo = new SensorInfo(new SensorDeviceId("", ""), "");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration"/> class.
        /// </summary>
        /// <param name="messageType">Message type.</param>
        /// <param name="version">Version.</param>
        /// <param name="length">Length.</param>
        /// <param name="sender">Sender.</param>
        /// <param name="destination">Destination.</param>
        public PackageDeclaration(uint messageType, string version, ulong length, string sender, string destination = "")
        {
            // Here SensorInfo stays null; Equals and GetHashCode handle null through
            // EqualityComparer.
            MessageType = messageType;
            Version = version;
            BodyLength = length;
            Sender = sender;
            Destination = destination;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:IXVEVO.Cylaria.Messaging.Messages.PackageDeclaration"/> class.
        /// </summary>
        /// <param name="messageType">Message type.</param>
        /// <param name="version">Version.</param>
        /// <param name="length">Length.</param>
        /// <param name="sender">Sender.</param>
        /// <param name="info">Info.</param>
        /// <param name="destination">Destination.</param>
        public PackageDeclaration(uint messageType, string version, ulong length, string sender, SensorInfo info, string destination = "")
        {
            // The info object is kept by reference and not cloned, so later changes to it show up
            // in this declaration.
            MessageType = messageType;
            Version = version;
            BodyLength = length;
            Sender = sender;
            SensorInfo = info;
            Destination = destination;
        }

        /// <summary>
        /// Gets or sets the sensor info attached with this class.
        /// </summary>
        public SensorInfo SensorInfo { get; set; }

        /// <summary>
        /// Gets or sets the type of the message.
        /// <seealso cref="IXVEVO.Cylaria.Messaging.Messages.MessageTypes"/>
        /// </summary>
        public uint MessageType { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the length of the body to expect.
        /// </summary>
        public ulong BodyLength { get; set; }

        /// <summary>
        /// Gets or sets the sender.
        /// </summary>
        public string Sender { get; set; }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// Gets the connection identifier associated with the sender.
        /// See <see cref="ConnectionIdentifier"/>
        /// </summary>
        /// <value>The sender connection identifier.</value>
        public ConnectionIdentifier SenderConnectionId
        {
            // A new ConnectionIdentifier is built on every read, so two reads give two separate
            // objects.
            get
            {
                ConnectionIdentifier identifier = null;
                // The result is null when Sender is not a connection identifier string, so callers
                // must check for null.
                if (ConnectionIdentifier.isConnectionIdentifier(Sender))
                {
                    identifier = new ConnectionIdentifier(Sender);
                }

                return identifier;
            }
        }

        /// <summary>
        /// Overrides the equals method on object
        /// </summary>
        /// <param name="obj">The object to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Strings are compared by exact ordinal value, so a null Destination and an empty one
            // are different.
            return obj is PackageDeclaration declaration &&
                   EqualityComparer<SensorInfo>.Default.Equals(SensorInfo, declaration.SensorInfo) &&
                   MessageType == declaration.MessageType &&
                   Version == declaration.Version &&
                   BodyLength == declaration.BodyLength &&
                   Sender == declaration.Sender &&
                   Destination == declaration.Destination;
        }

        /// <summary>
        /// Overrides the GetHashCode method on object.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            var hashCode = -1529071277;
            hashCode = hashCode * -1521134295 + EqualityComparer<SensorInfo>.Default.GetHashCode(SensorInfo);
            hashCode = hashCode * -1521134295 + MessageType.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Version);
            // BodyLength is a ulong; its hash folds the 64 bits into an int, so this stays
            // well-defined for very large lengths.
            hashCode = hashCode * -1521134295 + BodyLength.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Sender);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Destination);
            return hashCode;
        }
    }
}
