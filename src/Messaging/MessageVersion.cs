/*
 * Holds a message version string that has been checked against a version pattern, and compares
 * versions by that string. An empty input becomes "1.0.0", a string matching the pattern is kept,
 * and anything else throws ArgumentException; Equals and GetHashCode both use VersionString.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IXVEVO.Cylaria.Messaging
{
    public class MessageVersion
    {
        public string VersionString { get; }

        public MessageVersion(string version)
        {
            if (version.Equals(""))
            {
                VersionString = "1.0.0";
                return;
            }

            if (rx.IsMatch(version))
            {
                VersionString = version;
                return;
            }
            throw new ArgumentException("Version string " + version + " is not a valid MessageVersion.");
        }

        public override string ToString()
        {
            return VersionString;
        }

        public override bool Equals(object other)
        {
            var v = other as MessageVersion;
            return v != null && v.VersionString == this.VersionString;
        }

        public override int GetHashCode()
        {
            return EqualityComparer<string>.Default.GetHashCode(VersionString);
        }

        /// <summary>
        /// Matches three dot-separated integers with no leading zeros, such as 2.10.0, with an
        /// optional hyphen suffix, such as 1.0.0-rc1; 01.0.0 fails.
        /// </summary>
        public static Regex rx = new Regex(@"(^(0|[1-9]\d*)\.(0|[1-9]\d*)\.(0|[1-9]\d*)(?:-(?:0|[1-9]\d*|\d*[a-zA-Z-][0-9a-zA-Z-]*))?$)", RegexOptions.Compiled | RegexOptions.ECMAScript);
    }
}
