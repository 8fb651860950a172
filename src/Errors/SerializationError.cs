using System;

namespace IXVEVO.Cylaria.Errors {
    /// <summary>
    /// Represents a generic serialization error.
    /// </summary>
    public class SerializationError : Exception {
        /// <summary>
        /// This form leaves Message as the framework's default exception text.
        /// </summary>
        public SerializationError() {
        }

        public SerializationError(string error) : base(error) {
        }
    }
}
