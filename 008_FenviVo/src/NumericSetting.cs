/// <summary>
/// Holds a number read from text through Convert.ToInt16, so values outside -32768..32767 throw,
/// and a position that starts at zero.
/// </summary>
public sealed class NumericSetting {
    private int value;
    private int position;
    public NumericSetting(string text) {
        value = System.Convert.ToInt16(text);
        position = 0;
    }
}
