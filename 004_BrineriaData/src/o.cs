/// <summary>
/// Stand-in for the hidden string table: the strings are not decoded, each id gives its own
/// decimal text.
/// </summary>
public static class o
{
    public static string dw(int id) => id.ToString();
}
