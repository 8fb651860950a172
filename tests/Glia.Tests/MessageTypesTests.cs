using System.Linq;
using IXVEVO.Cylaria.Messaging.Messages;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class MessageTypesTests
    {
        [Fact]
        public void NamesValuesAndBiometricSetFollowTheConstants()
        {
            Assert.Equal("EYE_TRACKING", MessageTypes.GetName(MessageTypes.ABI_MESSAGE_EYE_TRACKING));
            // An unknown number gives an empty name and an unknown name gives 0. GetValue takes
            // names with or without the ABI_MESSAGE_ prefix.
            Assert.Equal("", MessageTypes.GetName(7));

            Assert.Equal(MessageTypes.ABI_MESSAGE_IMU_FRAME, MessageTypes.GetValue("IMU_FRAME"));
            Assert.Equal(MessageTypes.ABI_MESSAGE_IMU_FRAME, MessageTypes.GetValue("ABI_MESSAGE_IMU_FRAME"));
            Assert.Equal(0u, MessageTypes.GetValue("NO_SUCH_TYPE"));

            Assert.True(MessageTypes.IsBiometric(MessageTypes.ABI_MESSAGE_HEART_RATE));
            Assert.False(MessageTypes.IsBiometric(MessageTypes.ABI_MESSAGE_SCENE_COLOR));

            var all = MessageTypes.All.ToList();
            // All must be ascending, from 1 to 43, with 23 absent.
            Assert.Equal(all.OrderBy(v => v), all);
            Assert.Equal(1u, all.First());
            Assert.Equal(43u, all.Last());
            Assert.DoesNotContain(23u, all);
            // Biometric must hold the same values in the same order as All filtered by
            // IsBiometric.
            Assert.Equal(all.Where(MessageTypes.IsBiometric), MessageTypes.Biometric);
            Assert.DoesNotContain(MessageTypes.ABI_MESSAGE_SESSION_CONTROL_SIGNAL, MessageTypes.Biometric);
        }
    }
}
