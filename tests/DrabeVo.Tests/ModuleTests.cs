// Each job of the DrabeVo module, joined as the example joins it, against the amplifier stand-in on 127.0.0.2.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Example;
using KdaAmplifier;

namespace DrabeVo.Tests;

public sealed class ModuleTests : IDisposable
{
    /// <summary>
    /// The module's socket binds this same port number on every address, so the amplifier and the
    /// module share it; both set ReuseAddress.
    /// </summary>
    readonly IPEndPoint amplifierAt = new(IPAddress.Parse("127.0.0.2"), FreePort());
    readonly ConcurrentQueue<string> received = new();
    readonly Amplifier amplifier;
    /// <summary>
    /// Replies that the amplifier sends back to this client are never read.
    /// </summary>
    readonly UdpClient tester = new(new IPEndPoint(IPAddress.Loopback, 0));
    ModuleHost host;

    public ModuleTests() => amplifier = new Amplifier(amplifierAt, received.Enqueue);

    static ushort FreePort()
    {
        using var probe = new UdpClient(0);
        return (ushort)((IPEndPoint)probe.Client.LocalEndPoint).Port;
    }

    ModuleHost Start(ushort range = 40, string address = "127.0.0.2") =>
        host = new ModuleHost(address, (ushort)amplifierAt.Port, range);

    ModuleHost Enabled(ushort range = 40)
    {
        // Drains the commands the module sends on enabling, so the test that follows sees only its
        // own.
        Start(range).Drive("ENABLE 1");
        Received();
        return host;
    }

    // Sets the amplifier's state with its own command, and waits until it has it.
    void Tell(string command)
    {
        tester.Send(Encoding.ASCII.GetBytes(command + "\r"), amplifierAt);
        // The match is exact because the amplifier trims the trailing "\r" before it queues the
        // command.
        Assert.True(SpinWait.SpinUntil(() => received.Contains(command), 5000), $"the amplifier did not get {command}");
    }

    // What the amplifier has received since the last call; a marker sent after the module's commands bounds the wait.
    string[] Received()
    {
        Tell("MARK");
        var commands = new List<string>();
        while (received.TryDequeue(out string command))
            if (command != "MARK")
                commands.Add(command);
        return [.. commands];
    }

    string[] Channels(string output) => [.. Enumerable.Range(1, 4).Select(channel => host.Output(output, (uint)channel))];

    // Waits, with a bound, until the output's four channels show the values.
    void Shows(string output, params string[] values)
    {
        // The result is ignored; on a timeout, the Assert that follows reports the values the
        // output actually shows.
        SpinWait.SpinUntil(() => Channels(output).SequenceEqual(values), 5000);
        Assert.Equal(values, Channels(output));
    }

    [Fact]
    public void EnableShowsEachChannelsStateFromTheAmplifier()
    {
        Tell("INP CH2 UNBAL12");
        Tell("VOL CH3 05");
        Tell("MUTE CH4 ON");
        Start().Drive("ENABLE 1");
        Assert.Equal("1", host.Output("ENABLED"));
        Shows("CHANNEL_FB", "1", "5", "3", "4");
        // Channels 1, 2 and 4 were never told a volume, so they show the amplifier's starting
        // level of 20.
        Shows("VOLUME_FB", "32767", "32767", "57343", "32767");
        Shows("VOLUME$_FB", "-20 dB", "-20 dB", "-05 dB", "-20 dB");
        Shows("MUTE_FB", "0", "0", "0", "1");
    }

    [Fact]
    public void EnableWithAnAddressThatCannotBeOpenedLeavesTheLinkDisabled()
    {
        // The name does not resolve, so the socket's Enable catches the failure and returns -1.
        Start(address: "not an address").Drive("ENABLE 1");
        Assert.Equal("0", host.Output("ENABLED"));
    }

    [Fact]
    public void DisableStopsTheLinkSoThatRefreshSendsNothing()
    {
        Enabled().Drive("ENABLE 0");
        Assert.Equal("0", host.Output("ENABLED"));
        // REFRESH is still driven, but the tester's marker still arrives, so Received finishes and
        // comes back empty.
        host.Drive("REFRESH 1");
        Assert.Empty(Received());
    }

    [Fact]
    public void RefreshShowsAStateChangedOnTheAmplifier()
    {
        Enabled();
        Tell("INP CH4 BAL34");
        host.Drive("REFRESH 1");
        Shows("CHANNEL_FB", "1", "2", "3", "12");
    }

    [Fact]
    public void LedFlashFollowsPushAndRelease()
    {
        Enabled().Drive("LED_FLASH 1");
        Assert.Equal("1", host.Output("LED_FLASH_FB"));
        host.Drive("LED_FLASH 0");
        Assert.Equal("0", host.Output("LED_FLASH_FB"));
        Assert.Equal(["LEDF ON", "LEDF OFF"], Received());
    }

    [Fact]
    public void MuteFollowsPushAndReleaseOnItsChannel()
    {
        Enabled().Drive("MUTE 2 1");
        Assert.Equal(["0", "1", "0", "0"], Channels("MUTE_FB"));
        host.Drive("MUTE 2 0");
        Assert.Equal(["0", "0", "0", "0"], Channels("MUTE_FB"));
        Assert.Equal(["MUTE CH2 ON", "MUTE CH2 OFF"], Received());
    }

    [Fact]
    public void InputSelectSendsTheSourceNameAndShowsTheAmplifiersReply()
    {
        Enabled().Drive("CHANNEL 3 7");
        // A set command is followed by a query, and the reply drives the feedback.
        Assert.Equal(["INP CH3 BAL1", "INP CH3?"], Received());
        Shows("CHANNEL_FB", "1", "2", "7", "4");
        host.Drive("CHANNEL 1 13");
        // Channel 13 and channel 0 both send nothing.
        host.Drive("CHANNEL 1 0");
        Assert.Empty(Received());
    }

    [Fact]
    public void VolumeIsScaledByTheRange()
    {
        Enabled(range: 30).Drive("VOLUME 1 32768");
        Assert.Equal(["VOL CH1 11"], Received());
        Assert.Equal("-11 dB", host.Output("VOLUME$_FB", 1));
    }

    [Fact]
    public void RepliesOfZeroVolumeOfMuteOnAndOffAndSeveralAtOnceAreParsed()
    {
        Tell("VOL CH1 00");
        Tell("MUTE CH1 ON");
        Start().Drive("ENABLE 1");
        Shows("VOLUME$_FB", " 00 dB", "-20 dB", "-20 dB", "-20 dB");
        Shows("VOLUME_FB", "65535", "32767", "32767", "32767");
        Shows("MUTE_FB", "1", "0", "0", "0");
        Tell("MUTE CH1 OFF");
        // REFRESH is already 0, so this changes nothing; only the push to 1 runs the handler.
        host.Drive("REFRESH 0");
        host.Drive("REFRESH 1");
        Shows("MUTE_FB", "0", "0", "0", "0");
        tester.Send(Encoding.ASCII.GetBytes("VOL CH2 05\rVOL CH3 10\r"), new IPEndPoint(IPAddress.Loopback, amplifierAt.Port));
        Shows("VOLUME$_FB", " 00 dB", "-05 dB", "-10 dB", "-20 dB");
    }

    public void Dispose()
    {
        // host is null when a test never called Start.
        host?.Drive("ENABLE 0");
        amplifier.Dispose();
        tester.Dispose();
    }
}
