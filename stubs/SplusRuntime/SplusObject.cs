// SIMPL+ runtime stand-in (not Crestron's code): the base of a compiled SIMPL+ module. The host sets the
// parameters and inputs and reads the outputs through the module's m_...List members.
using System.Globalization;

namespace Crestron.Logos.SplusObjects;

public abstract class SplusObject
{
    public readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new();
    public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new();
    public readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new();
    public readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new();
    public readonly Dictionary<uint, StringOutput> m_StringOutputList = new();
    // UShortParameter and StringParameter values, by the module's parameter indices.
    public readonly Dictionary<uint, object> m_ParameterList = new();
    public SplusStructureBase NVRAM;
    readonly string instanceName;

    protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType) =>
        instanceName = InstanceName;

    public abstract void LogosSplusInitialize();
    public abstract void LogosSimplSharpInitialize();
    public abstract object FunctionMain(object __obj__);

    public void Trace(string format, params object[] args) => Console.WriteLine(Format(format, args));

    public void MakeString(CrestronString target, string format, params object[] args) => target.UpdateValue(Format(format, args));

    static string Format(string format, object[] args) => string.Format(CultureInfo.InvariantCulture, format, args);

    // The character code at a 1-based position.
    public int Byte(CrestronString text, int position) => text.Text[position - 1];

    public SplusExecutionContext SplusThreadStartCode(EventArgs eventArgs) => new();
    public SplusExecutionContext SplusFunctionMainStartCode() => new();

    public void ObjectCatchHandler(Exception e) => Console.WriteLine($"{instanceName}: {e}");

    // Each event runs to its end on the thread that raised it, so there is nothing to release afterwards.
    public void ObjectFinallyHandler(EventArgs eventArgs = null)
    {
    }
}

public class SplusExecutionContext
{
    public int SourceCodeLine;
}

// The module's non-volatile variables: this runtime keeps none across starts, and the module declares none.
[AttributeUsage(AttributeTargets.Class)]
public class SplusStructAttribute : Attribute
{
    public SplusStructAttribute(int size, bool first, bool second)
    {
    }
}

public class SplusStructureBase
{
    public SplusStructureBase(SplusObject caller)
    {
    }

    public void PopulateCustomAttributeList(bool flag)
    {
    }
}
