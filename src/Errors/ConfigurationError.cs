using System;

namespace IXVEVO.Cylaria.Errors {
    /// <summary>
    /// Represents a configuration error.
    /// </summary>
    public class ConfigurationError : Exception {
        /// <summary>
        /// This form leaves Message as the framework's default exception text.
        /// </summary>
        public ConfigurationError() {
        }

        public ConfigurationError(string error) : base(error) {
        }
    }
}
