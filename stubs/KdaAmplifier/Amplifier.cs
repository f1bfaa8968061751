// KDA amplifier stand-in (a plain device stand-in, not the real amplifier): keeps per channel (1-4) the source,
// volume and mute that commands set, and the LED flash, and answers each query with one datagram.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace KdaAmplifier;

public sealed class Amplifier : IDisposable
{
    readonly Socket socket = new(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
    readonly Action<string> print;
    // "INP CH1" -> "UNBAL1", "VOL CH1" -> "20", "MUTE CH1" -> "OFF", "LEDF" -> "OFF"
    readonly Dictionary<string, string> state = new() { ["LEDF"] = "OFF" };

    // Listens on the address and port; print is given each command received.
    public Amplifier(IPEndPoint listen, Action<string> print)
    {
        this.print = print;
        for (int channel = 1; channel <= 4; channel++)
        {
            state[$"INP CH{channel}"] = $"UNBAL{channel}";
            state[$"VOL CH{channel}"] = "20";
            state[$"MUTE CH{channel}"] = "OFF";
        }
        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        socket.Bind(listen);
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        var datagram = new byte[ushort.MaxValue];
        EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
        try
        {
            while (true)
            {
                int length = socket.ReceiveFrom(datagram, ref sender);
                string command = Encoding.ASCII.GetString(datagram, 0, length).TrimEnd('\r');
                print(command);
                string reply = Answer(command);
                if (reply != null)
                    socket.SendTo(Encoding.ASCII.GetBytes(reply), sender);
            }
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException)
        {
            // closed by Dispose
        }
    }

    // "VOL CH2?" is answered "VOL CH2 20\r"; "VOL CH2 15" sets what it names and is not answered.
    string Answer(string command)
    {
        if (command.EndsWith('?'))
            return state.TryGetValue(command[..^1], out string value) ? $"{command[..^1]} {value}\r" : null;
        int space = command.LastIndexOf(' ');
        if (space > 0 && state.ContainsKey(command[..space]))
            state[command[..space]] = command[(space + 1)..];
        return null;
    }

    public void Dispose() => socket.Dispose();
}
