// SIMPL+ runtime stand-in (not Crestron's code): the SIMPL+ library functions that the module calls.
// Positions are 1-based, as in SIMPL+.
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary;

public static class Functions
{
    public static bool TestForTrue(int value) => value != 0;

    public static int BoolToInt(bool value) => value ? 1 : 0;

    // The first run of digits: "CH3 " gives 3, no digits 0.
    public static int Atoi(CrestronString text)
    {
        int value = 0;
        foreach (char digit in text.Text.SkipWhile(c => !char.IsAsciiDigit(c)).TakeWhile(char.IsAsciiDigit))
            value = value * 10 + (digit - '0');
        return value;
    }

    public static CrestronString Chr(int code) => ((char)code).ToString();

    public static void ClearBuffer(CrestronString text) => text.Text = "";

    public static void Delay(int hundredths) => Thread.Sleep(hundredths * 10);

    // The position where match first stands in text, 0 when it is absent.
    public static int Find(CrestronString match, CrestronString text) => text.Text.IndexOf(match.Text, StringComparison.Ordinal) + 1;

    // The 1-based place, within its InOutArray, of the signal whose change raised the event.
    public static int GetLastModifiedArrayIndex(SignalEventArgs eventArgs) => (int)(eventArgs.Signal.Index - eventArgs.Signal.ArrayBase + 1);

    public static CrestronString Left(CrestronString text, int count) => text.Text[..Math.Clamp(count, 0, text.Text.Length)];

    public static int Length(CrestronString text) => text.Text.Length;

    // Cuts text through the first delimiter and returns the cut part, delimiter included; "" when it is absent.
    public static CrestronString Remove(CrestronString delimiter, CrestronString text)
    {
        int position = Find(delimiter, text);
        if (position == 0)
            return "";
        int end = position - 1 + delimiter.Text.Length;
        string cut = text.Text[..end];
        text.Text = text.Text[end..];
        return cut;
    }

    public static int SocketSend(SplusUdpSocket socket, CrestronString text) => socket.Send(text.Text);

    public static int SocketUDP_Enable(SplusUdpSocket socket, CrestronString address, ushort port) => socket.Enable(address.Text, port);

    public static int SocketUDP_Disable(SplusUdpSocket socket) => socket.Disable();

    // SIMPL+ integers are 16 bits wide: unsigned, and signed.
    public static ushort ToInteger(int value) => (ushort)value;

    public static short ToSignedInteger(int value) => (short)value;
}
