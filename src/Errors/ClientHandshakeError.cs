using System;

namespace IXVEVO.Cylaria.Errors {
    /// <summary>
    /// Represents a client handshake error.
    /// </summary>
    public class ClientHandshakeError : Exception {
        /// <summary>
        /// The message goes to Exception unchanged, and no inner exception is kept.
        /// </summary>
        public ClientHandshakeError(string error) : base(error) {
        }
    }
}
