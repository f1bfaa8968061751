// KDA amplifier stand-in: run with the address and port to listen on, for instance 127.0.0.2 50210.
using System.Net;
using KdaAmplifier;

if (args.Length != 2 || !IPAddress.TryParse(args[0], out var address) || !ushort.TryParse(args[1], out var port))
{
    Console.Error.WriteLine("usage: KdaAmplifier <listen address> <port>");
    return 1;
}
using var amplifier = new Amplifier(new IPEndPoint(address, port), Console.WriteLine);
Console.WriteLine($"KDA amplifier stand-in listening on {address}:{port}");
Thread.Sleep(Timeout.Infinite);
return 0;
