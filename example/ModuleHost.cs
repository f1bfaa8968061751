// The host's part, as a SIMPL program does it on the control processor: creates the DrabeVo module, sets its
// parameters, starts it, drives its inputs and reads its outputs, by the signal indices the module declares.
using Crestron.Logos.SplusObjects;
using UserModule_DRABEVO;

namespace Example;

public sealed class ModuleHost
{
    // name -> digital or analog, the index of its first signal, and whether it takes a channel 1-4
    static readonly Dictionary<string, (bool Digital, uint Index, bool Channels)> Inputs = new()
    {
        ["ENABLE"] = (true, 0, false),
        ["REFRESH"] = (true, 1, false),
        ["LED_FLASH"] = (true, 2, false),
        ["MUTE"] = (true, 3, true),
        ["CHANNEL"] = (false, 0, true),
        ["VOLUME"] = (false, 4, true),
    };

    // name -> 'd'igital, 'a'nalog or 's'tring output, the index of its first signal, and whether it has 4 channels
    static readonly Dictionary<string, (char Kind, uint Index, bool Channels)> Outputs = new()
    {
        ["ENABLED"] = ('d', 0, false),
        ["REFRESHING"] = ('d', 1, false),
        ["LED_FLASH_FB"] = ('d', 2, false),
        ["MUTE_FB"] = ('d', 3, true),
        ["CHANNEL_FB"] = ('a', 0, true),
        ["VOLUME_FB"] = ('a', 4, true),
        ["VOLUME$_FB"] = ('s', 8, true),
    };

    readonly UserModuleClass_DRABEVO module = new("DRABEVO", "1", CrestronStringEncoding.eEncodingASCII);

    public ModuleHost(string address, ushort port, ushort range)
    {
        module.LogosSplusInitialize();
        module.LogosSimplSharpInitialize();
        ((StringParameter)module.m_ParameterList[12]).UpdateValue(address);
        ((UShortParameter)module.m_ParameterList[10]).Value = port;
        ((UShortParameter)module.m_ParameterList[11]).Value = range;
        module.FunctionMain(null);
    }

    // Drives the input that a line such as "ENABLE 1" or "VOLUME 1 32768" names; false when it can't be read.
    public bool Drive(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        uint channel = 1;
        if (words.Length is < 2 or > 3 || !Inputs.TryGetValue(words[0].ToUpperInvariant(), out var input)
            || input.Channels != (words.Length == 3) || !ushort.TryParse(words[^1], out ushort value)
            || input.Channels && !(uint.TryParse(words[1], out channel) && channel is >= 1 and <= 4))
            return false;
        uint index = input.Index + channel - 1;
        if (input.Digital)
            module.m_DigitalInputList[index].Value = value;
        else
            module.m_AnalogInputList[index].UshortValue = value;
        return true;
    }

    public string Output(string name, uint channel = 1)
    {
        var (kind, index, _) = Outputs[name];
        index += channel - 1;
        return kind switch
        {
            'd' => module.m_DigitalOutputList[index].Value.ToString(),
            'a' => module.m_AnalogOutputList[index].Value.ToString(),
            _ => module.m_StringOutputList[index].ToString(),
        };
    }

    // Every output by name, the channels of an array in order, a string output in quotes.
    public string Describe() => string.Join(Environment.NewLine, Outputs.Select(output => output.Key + " " + string.Join(" ",
        Enumerable.Range(1, output.Value.Channels ? 4 : 1).Select(channel => Output(output.Key, (uint)channel))
            .Select(value => output.Value.Kind == 's' ? $"\"{value}\"" : value))));
}
