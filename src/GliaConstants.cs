using System;
using System.Collections.Generic;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Glia constants shared across the client application
    /// </summary>
    /// <remarks>
    /// All versions should be in MAJOR.MINOR.PATCH format.
    /// This is to conform to semantic versioning.
    /// </remarks>
    public static class GliaConstants
    {
        /// <summary>
        /// The port to communicate to the Cylaria Runtime on
        /// </summary>
        public const int DEFAULT_RUNTIME_PORT = 13352;
        /// <summary>
        /// The Glia Communication Path Timeout
        /// </summary>
        public const ushort DEFAULT_TCP_TIMEOUT = 5000;
        /// <summary>
        /// The Timeout for reading a communication package in extended mode
        /// </summary>
        public const ushort LICENSING_TCP_TIMEOUT = 40000;

        /// <summary>
        /// Defines an invalid Version
        /// </summary>
        public const string ABI_INVALID_VERSION                         = "0.0.0";
        /// <summary>
        /// This is the legacy ABI version that was used prior to the SDK.
        /// Modern applications that use this application may not work properly with modern daemons, and should not expect support.
        /// Prior to 1.13.0 the daemon was backwards compatible with this so the SDK was lenient about allowing it.
        /// </summary>
        public const string LEGACY_ABI_VERSION_1_0_0                    = "1.0.0";
        /// <summary>
        /// Each ABI version must be in MAJOR.MINOR.PATCH form so that MessageVersionSemantic can
        /// test it against a range. A fourth part would be rejected.
        /// </summary>
        public const string ABI_VERSION_1_1_0                           = "1.1.0";
        /// <summary>
        /// ABI_CURRENT_VERSION is read from the last entry of ABI_VERSIONS. A new version must
        /// therefore be appended at the end of that list, never inserted earlier.
        /// </summary>
        public const string ABI_VERSION_1_2_0                           = "1.2.0";

        /// <summary>
        /// Lists all the supported versions of Glia handshakes between a Cylaria application and the Cylaria Runtime
        /// </summary>
        public static readonly List<UInt32> CYLARIAAPP_SUPPORT_HANDSHAKE_VERSIONS = new List<UInt32> { 1u };
        /// <summary>
        /// Lists all the supported versions of Glia abi with the Cylaria Runtime
        /// </summary>
        public static readonly List<string> ABI_VERSIONS                           = new List<string>() { LEGACY_ABI_VERSION_1_0_0, ABI_VERSION_1_1_0, ABI_VERSION_1_2_0 };
        /// <summary>
        /// The latest version of Glia supported.
        /// </summary>
        public static readonly string ABI_CURRENT_VERSION                          = ABI_VERSIONS[ABI_VERSIONS.Count -1];
    }
}
