// Connects to the IXVEVO Cylaria runtime, subscribes to heart rate and eye tracking, and prints a few messages.
// Usage: dotnet run --project examples/Connect -- <client id> <access key>
using System;

using IXVEVO.Cylaria;
using IXVEVO.Cylaria.Errors;
using IXVEVO.Cylaria.Messaging.Messages;

if (args.Length < 2)
{
    Console.WriteLine("usage: Connect <client id> <access key>");
    // Exit codes: 1 for missing arguments, 0 after the loop, 2 when the handshake is refused.
    return 1;
}

try
{
    Console.WriteLine("Connecting to the IXVEVO Cylaria runtime...");
    // The Glia is disposed on leaving this block, before the cleanup in finally runs.
    using (var glia = new Glia("ConnectExample", new SessionLicense(args[0], args[1], LicensingModel.Core, false)))
    {
        var subscriptions = new SubscriptionBuilder();
        subscriptions.Add(MessageTypes.ABI_MESSAGE_HEART_RATE, "", "", "", new MessageVersionSemantic("^1.0.0"));
        subscriptions.Add(MessageTypes.ABI_MESSAGE_EYE_TRACKING, "", "", "", new MessageVersionSemantic("^1.0.0"));
        glia.setSubscriptions(subscriptions.Build());

        for (int i = 0; i < 10; i++)
        {
            // A timeout gives null and still uses one of the ten turns, so the loop ends after at
            // most ten waits.
            var message = glia.Connection.Receive(1000);
            if (message == null)
            {
                continue;
            }
            switch (message.Header.MessageType)
            {
                case MessageTypes.ABI_MESSAGE_HEART_RATE:
                    Console.WriteLine(glia.Connection.Build<HeartRate>(message));
                    break;
                case MessageTypes.ABI_MESSAGE_EYE_TRACKING:
                    Console.WriteLine(glia.Connection.Build<EyeTracking>(message));
                    break;
                default:
                    // GetName gives an empty string for a number it does not know.
                    Console.WriteLine($"Received {MessageTypes.GetName(message.Header.MessageType)}");
                    break;
            }
        }
    }
    return 0;
}
catch (ClientHandshakeError e)
{
    Console.WriteLine($"The connection was refused: {e.Message}");
    return 2;
}
finally
{
    // Runs on every path: both returns and any exception other than ClientHandshakeError.
    Glia.cleanupNetMQConfig();
}
