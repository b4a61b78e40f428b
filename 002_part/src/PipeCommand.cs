/// <summary>
/// Command shape; Payload stays null unless it is set.
/// </summary>
public sealed class PipeCommand
{
    public string Command { get; set; } = string.Empty;
    public string Payload { get; set; }
}
