// The runtime stand-in's entry point: `dotnet run --project stubs/CylariaRuntime [port]`.
// A plain stand-in, not the runtime: it refuses every licence request (see RuntimeStandIn.cs).
using System;
using System.Threading;

using IXVEVO.Cylaria;
using IXVEVO.Cylaria.Stubs;

int port = args.Length > 0 ? int.Parse(args[0]) : GliaConstants.DEFAULT_RUNTIME_PORT;

// Each blocking receive holds a thread-pool thread.
ThreadPool.SetMinThreads(32, 32);
AsyncIO.ForceDotNet.Force();

Console.WriteLine("IXVEVO Cylaria runtime stand-in: answers the session handshake and refuses every licence request.");
using (var standIn = new RuntimeStandIn(port, Console.WriteLine))
{
    standIn.Serve(CancellationToken.None);
}
