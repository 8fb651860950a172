using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;
using IXVEVO.Cylaria.Stubs;
using Xunit;

namespace IXVEVO.Cylaria.Tests
{
    public class ConnectTests
    {
        private static readonly SessionLicense License = new SessionLicense("client-id", "access-key", LicensingModel.Core, false);

        [Fact]
        public async Task HandshakeAgainstTheStandInEndsRefusedAtTheLicence()
        {
            int port = RuntimeStandIn.FreePort();
            var log = new ConcurrentQueue<string>();
            using (var cts = new CancellationTokenSource())
            using (var standIn = new RuntimeStandIn(port, log.Enqueue))
            {
                var serving = Task.Run(() => standIn.Serve(cts.Token));

                var error = Assert.Throws<ClientHandshakeError>(() => new GliaConnection("Data_Recording", port, License));

                Assert.Equal($"Connection rejected: {RuntimeStandIn.RefusalReason}", error.Message);
                Assert.Contains(log, line => line.Contains("-> Accept Data_Recording_"));
                Assert.Contains(log, line => line.Contains("-> Finalize"));
                Assert.Contains(log, line => line.Contains("LicenseRequest (client id \"client-id\")"));
                cts.Cancel();
                await serving;
            }
        }

        [Fact]
        public void HandshakeWithNoRuntimeEndsWithNoResponse()
        {
            // Nothing listens on a port just freed, so the handshake gets no answer.
            var error = Assert.Throws<ClientHandshakeError>(() => new GliaConnection("client", RuntimeStandIn.FreePort(), License));

            Assert.StartsWith("No response from IXVEVO Cylaria Runtime", error.Message);
        }
    }
}
