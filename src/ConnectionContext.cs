using IXVEVO.Cylaria.Messaging.Messages;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Used to describe connection information about the Runtime or used to hold the information for embedded connections.
    /// </summary>
    public class ConnectionContext
    {
        /// <summary>
        /// The name that this connection context is to be identified with
        /// </summary>
        /// <value>The name of the connection.</value>
        public string ConnectionName { get; set; }
        /// <summary>
        /// The port that this connection should connect to.
        /// </summary>
        /// <value>The service port.</value>
        public int ServicePort { get; set; }
        /// <summary>
        /// The client ID for authentication against the Runtime.
        /// </summary>
        /// <value>The client ID.</value>
        public string ClientID { get; set; }
        /// <summary>
        /// The access key for authentication against the runtime.
        /// </summary>
        /// <value>The access key.</value>
        public string AccessKey { get; set; }
        /// <summary>
        /// The UUID for communication paths within the OEM's ecosystem.
        /// </summary>
        /// <value>The UUID.</value>
        public string UUID { get; set; }
        /// <summary>
        /// The license model being used.
        /// </summary>
        /// <value>The license.</value>
        public LicensingModel License { get; set; }

        /// <summary>
        /// Returns if this ConnectionContext is for an editor socket
        /// </summary>
        /// <value><c>true</c> if this context is for the editor; otherwise, <c>false</c>.</value>
        public bool IsEditorContext { get; set; }
    }
}
