// The DrabeVo example: runs the module against an amplifier at the given address, and drives it from typed lines.
using Example;

if (args.Length != 3 || !ushort.TryParse(args[1], out ushort port) || !ushort.TryParse(args[2], out ushort range))
{
    Console.Error.WriteLine("usage: Example <amplifier address> <port> <range>");
    return 1;
}
var host = new ModuleHost(args[0], port, range);
Console.WriteLine("Type an input, its channel where it has one, and a value: ENABLE 1, REFRESH 1, LED_FLASH 1, MUTE 2 1, CHANNEL 3 7, VOLUME 1 32768.");
while (Console.ReadLine() is { } line)
{
    if (line.Trim().Length == 0)
        continue;
    if (host.Drive(line))
        Console.WriteLine(host.Describe());
    else
        Console.WriteLine($"cannot read \"{line}\": give an input (ENABLE, REFRESH, LED_FLASH, MUTE, CHANNEL, VOLUME), a channel 1-4 for MUTE, CHANNEL and VOLUME, and a value 0-65535");
}
return 0;
