// SIMPL+ runtime stand-in (not Crestron's code): the runtime's string, which keeps at most its declared length.
namespace Crestron.Logos.SplusObjects;

public enum CrestronStringEncoding
{
    eEncodingASCII,
}

public class CrestronString
{
    readonly int maxLength;
    string text = "";

    public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner) => this.maxLength = maxLength;

    internal string Text
    {
        get => text;
        set => text = value.Length > maxLength ? value[..maxLength] : value;
    }

    public void UpdateValue(CrestronString value) => Text = value.Text;

    // A string literal passes where a CrestronString is taken.
    public static implicit operator CrestronString(string text) =>
        new(CrestronStringEncoding.eEncodingASCII, text.Length, null) { Text = text };

    public static bool operator ==(CrestronString a, CrestronString b) => a?.text == b?.text;
    public static bool operator !=(CrestronString a, CrestronString b) => !(a == b);
    public override bool Equals(object obj) => obj is CrestronString other && this == other;
    public override int GetHashCode() => text.GetHashCode();
    public override string ToString() => text;
}
