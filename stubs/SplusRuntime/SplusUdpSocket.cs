// SIMPL+ runtime stand-in (not Crestron's code): a UDP socket on a real one. Enabled, it listens on its port on
// every address and sends to the amplifier's address on the same port; each datagram it receives is appended to
// SocketRxBuf and runs the OnSocketReceive handlers, one datagram at a time.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Crestron.Logos.SplusObjects;

public class SocketEventInfo : EventArgs
{
}

public class SocketHandlerWrapper : InputChangeHandlerWrapper
{
    public SocketHandlerWrapper(Func<object, object> handler, bool flag) : base(handler, flag)
    {
    }
}

public class SocketInfo
{
    public SocketInfo(int socketCount, SplusObject owner)
    {
    }

    public IPAddress ResolveHostName(string host) =>
        Dns.GetHostAddresses(host).First(address => address.AddressFamily == AddressFamily.InterNetwork);
}

// Where the module hands the runtime its host name resolver.
public static class InitialParametersClass
{
    public static Func<string, IPAddress> ResolveHostName;
}

public class SplusUdpSocket
{
    public readonly CrestronString SocketRxBuf;
    public readonly List<SocketHandlerWrapper> OnSocketReceive = new();
    Socket socket;
    IPEndPoint remote;

    public SplusUdpSocket(int bufferSize, SplusObject owner) =>
        SocketRxBuf = new CrestronString(CrestronStringEncoding.eEncodingASCII, bufferSize, owner);

    // 0 when open; negative when the address does not resolve or the port can't be bound.
    internal int Enable(string address, ushort port)
    {
        Socket opened = null;
        try
        {
            remote = new IPEndPoint(InitialParametersClass.ResolveHostName(address), port);
            opened = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            opened.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            opened.Bind(new IPEndPoint(IPAddress.Any, port));
        }
        catch (Exception)
        {
            opened?.Dispose();
            return -1;
        }
        socket = opened;
        new Thread(() => Receive(opened)) { IsBackground = true }.Start();
        return 0;
    }

    // The bytes sent, or negative when the socket is not enabled or the send fails.
    internal int Send(string text)
    {
        if (socket == null)
            return -1;
        try
        {
            return socket.SendTo(Encoding.Latin1.GetBytes(text), remote);
        }
        catch (SocketException)
        {
            return -1;
        }
    }

    internal int Disable()
    {
        if (socket == null)
            return -1;
        socket.Dispose();
        socket = null;
        return 0;
    }

    void Receive(Socket from)
    {
        var datagram = new byte[ushort.MaxValue];
        EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
        try
        {
            while (true)
            {
                int length = from.ReceiveFrom(datagram, ref sender);
                SocketRxBuf.Text += Encoding.Latin1.GetString(datagram, 0, length);
                foreach (var wrapper in OnSocketReceive)
                    wrapper.Handler(new SocketEventInfo());
            }
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException)
        {
            // closed by Disable
        }
    }
}
