/// <summary>
/// Invoice details; FaturaTip 0 is the default.
/// </summary>
public sealed class InvoiceInfo
{
    public int FaturaTip { get; set; } = 0;
    public string TcVknNo { get; set; } = string.Empty;
    public string BelgeNo { get; set; } = string.Empty;
}
