/// <summary>
/// Stand-in for the hidden string table of 005 and 008: the strings are not decoded, each id gives
/// its own decimal text.
/// </summary>
public static class StringTable
{
    public static string eot(int id) => id.ToString();

    public static string Get(int id) => id.ToString();

    public static string bc(int id) => id.ToString();
}
