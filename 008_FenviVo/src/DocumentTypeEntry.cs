/// <summary>
/// Three settable string properties describing one catalog entry; any of them may be null.
/// </summary>
public sealed class DocumentTypeEntry
{
    public string BelgeTuru { get; set; }
    public string Klasoru { get; set; }
    public string Adi { get; set; }
}
