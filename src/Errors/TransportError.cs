using System;

namespace IXVEVO.Cylaria.Errors {
    /// <summary>
    /// Represents a generic transport error.
    /// </summary>
    public class TransportError : Exception {
        /// <summary>
        /// This form leaves Message as the framework's default exception text.
        /// </summary>
        public TransportError() {
        }

        public TransportError(string error) : base(error) {
        }
    }
}
