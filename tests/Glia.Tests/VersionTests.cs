using System;
using IXVEVO.Cylaria.Messaging;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class VersionTests
    {
        [Fact]
        public void SemanticRangeIsTestedAgainstVersions()
        {
            var range = new MessageVersionSemantic(">=1.1.0 <2.0.0");

            Assert.True(range.IsSatisfied("1.1.0"));
            Assert.True(range.IsSatisfied(new Version(1, 9, 3)));
            // A two-part version satisfies a range here, unlike the MessageVersion constructor.
            // Unparsable text gives false rather than throwing.
            Assert.True(range.IsSatisfied("1.1"));
            Assert.False(range.IsSatisfied("2.0.0"));
            Assert.False(range.IsSatisfied("not a version"));
            Assert.Equal(new MessageVersionSemantic("^1.0.0"), new MessageVersionSemantic("^1.0.0"));
        }

        /// <summary>
        /// Refused: a fourth part, a doubled operator, a triple bar and free text.
        /// </summary>
        [Theory]
        [InlineData("1.0.0.1")]
        [InlineData(">>1.0.0")]
        [InlineData("1.0.0 ||| 2.0.0")]
        [InlineData("not a range")]
        public void SemanticRangeRefusesUnsupportedFormats(string semantic)
        {
            Assert.Throws<ArgumentException>(() => new MessageVersionSemantic(semantic));
        }

        [Fact]
        public void MessageVersionParsesMajorMinorPatch()
        {
            Assert.Equal("2.10.0", new MessageVersion("2.10.0").ToString());
            Assert.Equal(new MessageVersion("1.0.0"), new MessageVersion(""));
            // Leading zeros and a missing patch part are refused.
            Assert.Throws<ArgumentException>(() => new MessageVersion("01.0.0"));
            Assert.Throws<ArgumentException>(() => new MessageVersion("1.0"));
        }
    }
}
