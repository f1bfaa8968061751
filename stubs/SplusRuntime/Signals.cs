// SIMPL+ runtime stand-in (not Crestron's code): the module's signals and parameters. Setting an input runs
// the module's handlers for it, on the thread that set it.
namespace Crestron.Logos.SplusObjects;

public class InputChangeHandlerWrapper
{
    internal readonly Func<object, object> Handler;

    // The module passes false for the flag everywhere; handlers run on the setting thread here either way.
    public InputChangeHandlerWrapper(Func<object, object> handler, bool flag) => Handler = handler;
}

public class SignalEventArgs : EventArgs
{
    internal readonly InputSignal Signal;

    internal SignalEventArgs(InputSignal signal) => Signal = signal;
}

public abstract class InputSignal
{
    // The signal's index, and the index of the first signal of its InOutArray.
    internal readonly uint Index, ArrayBase;

    protected InputSignal(uint index, uint arrayBase) => (Index, ArrayBase) = (index, arrayBase);

    protected void Raise(List<InputChangeHandlerWrapper> handlers)
    {
        var eventArgs = new SignalEventArgs(this);
        foreach (var wrapper in handlers)
            wrapper.Handler(eventArgs);
    }
}

public class DigitalInput : InputSignal
{
    public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new(), OnDigitalRelease = new();

    public DigitalInput(uint index, SplusObject owner) : base(index, index)
    {
    }

    public DigitalInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase)
    {
    }

    // From 0 to 1 runs the push handlers, from 1 to 0 the release handlers; the same level again, none.
    public ushort Value
    {
        get;
        set
        {
            ushort level = (ushort)(value == 0 ? 0 : 1);
            if (level == field)
                return;
            field = level;
            Raise(level == 1 ? OnDigitalPush : OnDigitalRelease);
        }
    }
}

public class AnalogInput : InputSignal
{
    public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new();

    public AnalogInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase)
    {
    }

    // Each value the host sets runs the change handlers.
    public ushort UshortValue
    {
        get;
        set
        {
            field = value;
            Raise(OnAnalogChange);
        }
    }
}

public class DigitalOutput
{
    public DigitalOutput(uint index, SplusObject owner)
    {
    }

    public ushort Value { get; set; }
}

public class AnalogOutput
{
    public AnalogOutput(uint index, SplusObject owner)
    {
    }

    public ushort Value { get; set; }
}

// A serial output is the string that the module writes into.
public class StringOutput : CrestronString
{
    internal const int SignalLength = 255;

    public StringOutput(uint index, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, SignalLength, owner)
    {
    }
}

// A 1-based array of signals.
public class InOutArray<T>
{
    readonly T[] items;

    public InOutArray(int count, SplusObject owner) => items = new T[count];

    public T this[uint index]
    {
        get => items[index - 1];
        set => items[index - 1] = value;
    }
}

public class UShortParameter
{
    public UShortParameter(uint index, SplusObject owner)
    {
    }

    public ushort Value { get; set; }
}

public class StringParameter : CrestronString
{
    public StringParameter(uint index, SplusObject owner)
        : base(CrestronStringEncoding.eEncodingASCII, StringOutput.SignalLength, owner)
    {
    }
}
