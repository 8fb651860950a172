using System;

namespace IXVEVO.Cylaria.Errors {
    /// <summary>
    /// Represents a generic protocol error.
    /// </summary>
    public class ProtocolError : Exception {
        /// <summary>
        /// This form leaves Message as the framework's default exception text.
        /// </summary>
        public ProtocolError() {
        }

        public ProtocolError(string error) : base(error) {
        }
    }
}
