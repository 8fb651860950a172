using System;
using System.Text.RegularExpressions;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using SemanticVersioning;
using Range = SemanticVersioning.Range;

namespace IXVEVO.Cylaria
{
    /// <summary>
    /// Implements a check for Message Versions against a given Semantic Versioning string.
    /// </summary>
    public class MessageVersionSemantic
    {
        /// <summary>
        /// The original semantic versioning string, unchanged for returning a semantic string if needed.
        /// </summary>
        protected string VersionSemanticString;
        /// <summary>
        /// Semantic Versioning Range class produced by SemanticVersioning lib.
        /// </summary>
        protected Range VersionSemanticRange;
        /// <summary>
        /// Version with Revision.
        /// </summary>
        protected System.Version BaseVersion;

        /// <summary>
        /// The argument is a range expression such as "&gt;=1.1.0". Null or empty becomes
        /// String.Empty, which passes CheckFormat and parses to a range that never matches any
        /// version.
        /// </summary>
        public MessageVersionSemantic(string semantic)
        {
            // allow for a null or empty semantic string, this will never be satisfied
            if (String.IsNullOrEmpty(semantic))
            {
                semantic = String.Empty;
            }

            // Check format of the string against custom regex
            if(!CheckFormat(semantic))
            {
                // The constructor fails fast, so no instance ever holds an unparsed range.
                throw new ArgumentException("Version string \"" + semantic + "\" does not comply with Semantic Versioning 2.0.0 or not supported operations.");
            }
            

            // Create the Range object which is used to test a given version
            VersionSemanticRange = Range.Parse(semantic, false);
           
            // The raw string is kept because Equals, GetHashCode and ToString all use it. Two
            // ranges written differently therefore compare unequal even when they mean the same
            // thing.
            VersionSemanticString = semantic;
            
        }

        // Default generated Equals override for Hashtables
        public override bool Equals(object obj)
        {
            bool eq = false;
            MessageVersionSemantic objAsVer = obj as MessageVersionSemantic;
            if (objAsVer != null)
            {
                eq = this.VersionSemanticString == objAsVer.VersionSemanticString;
            }
            return eq;
        }
        // Hash override for Hashtables, consistent with Equals
        public override int GetHashCode()
        {
            return VersionSemanticString != null ? VersionSemanticString.GetHashCode() : 0;
        }

        // Used for diagnostics purposes, display the semantic version string
        public override string ToString()
        {
            return VersionSemanticString;
        }

        /// <summary>
        /// Determine whether the given version range is satisfied by a given version number.
        /// </summary>
        /// <returns><c>true</c> if is satisfied the specified version; otherwise, <c>false</c>.</returns>
        /// <param name="version">Version.</param>
        public bool IsSatisfied(System.Version version)
        {
            bool satisified = false;

            if(version != null)
            {
                // Perform the logical operation against the given version and the Semantic range.
                // A version with no patch part (Build is -1) counts as patch 0.
                SemanticVersioning.Version vv = new SemanticVersioning.Version(version.Major, version.Minor, Math.Max(version.Build, 0));
                satisified = VersionSemanticRange.IsSatisfied(vv);
            }

            return satisified;
        }

        /// <summary>
        /// Determine whether the given version range is satisfied by a given version number.
        /// </summary>
        /// <returns><c>true</c>, if satisfied was ised, <c>false</c> otherwise.</returns>
        /// <param name="versionString">Version.</param>
        public bool IsSatisfied(string versionString)
        {
            bool isSat = false;
            System.Version version;
            if(System.Version.TryParse(versionString, out version))
            {
                // A string that cannot be parsed, or is null, returns false rather than throwing.
                isSat = IsSatisfied(version);
            }
            return isSat;
        }

        /// <summary>
        /// Does satisfy the custom exclusions and the range syntax of the SemanticVersioning library.
        /// </summary>
        /// <returns><c>true</c>, if format was checked, <c>false</c> otherwise.</returns>
        /// <param name="semantic">Semantic string.</param>
        public bool CheckFormat(String semantic)
        {
            // The custom exclusions run first, and Range.TryParse then checks the library syntax
            // without throwing.
            return CheckFormatHelper(semantic) && Range.TryParse(semantic, out _);
        }

        // Only handles custom exclusion cases, the SemverLib handles the majority of the work with TryParse, which doesn't throw
        private bool CheckFormatHelper (String semantic)
        {
            bool semanticIsValid = true;
            if(!String.IsNullOrEmpty(semantic))
            {
                // If the version has 4 dots, it clearly has a revision, which isn't allowed (Semantic versioning only allows 3 parts)
                semanticIsValid &= !REVISION_REGEX.Match(semantic).Success;
                // Version range doesn't accept double operators like >> << || etc. in the string (UI handles converting attribute range to version range)
                semanticIsValid &= !DOUBLE_OPERATOR_REGEX.Match(semantic).Success;
            }
            
            return semanticIsValid;
        }

        protected static Regex REVISION_REGEX         = new Regex(@"(\d+)\.(\d+)\.(\d+)\.");
        /// <summary>
        /// This rejects repeated operators such as "&lt;&lt;", "&gt;&gt;" or "==", and runs of
        /// three or more '|' or '&amp;'. A plain "||" or "&amp;&amp;" is still allowed.
        /// </summary>
        protected static Regex DOUBLE_OPERATOR_REGEX  = new Regex(@"[|]{3,}?|[&]{3,}?|[<]{2,}?|[>]{2,}?|[=]{2,}?");

    }
}
