using System;
using IXVEVO.Cylaria.Messaging.Messages;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class ConnectionIdentifierTests
    {
        private const string Uuid = "0f8fad5b-d9cb-469f-a165-70867728950e";

        [Fact]
        public void ParsesNameWithUnderscoresAndFormatsBack()
        {
            // Only the trailing UUID is split off, so the underscore inside the name stays with
            // it.
            var id = new ConnectionIdentifier("Data_Recording_" + Uuid);

            Assert.Equal("Data_Recording", id.m_connectionName);
            Assert.Equal(Uuid, id.m_uuid);
            Assert.Equal("Data_Recording_" + Uuid, id.ToString());
            Assert.Equal(0, id.CompareTo(new ConnectionIdentifier("Data_Recording", Uuid)));
            Assert.Equal(0, id.CompareTo((object)id.ToString()));
            // Null sorts before any identifier. A string compares by its parsed form, and any
            // other type throws.
            Assert.Equal(1, id.CompareTo((object)null));
            Assert.Throws<ArgumentException>(() => id.CompareTo((object)42));
        }

        /// <summary>
        /// Refused: a suffix that is not a UUID, an empty name, and no separator at all.
        /// </summary>
        [Theory]
        [InlineData("client_not-a-uuid")]
        [InlineData("_" + Uuid)]
        [InlineData("client")]
        public void RefusesBadIdentifiers(string raw)
        {
            Assert.False(ConnectionIdentifier.isConnectionIdentifier(raw));
            Assert.Throws<ArgumentException>(() => new ConnectionIdentifier(raw));
        }
    }
}
