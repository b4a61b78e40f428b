using System.Text.Json;
using System.Text.Json.Serialization;
using Inpos;

/// <summary>
/// Outcome of a device call; OdemeList may be null when not set.
/// </summary>
public sealed class TransactionResult
{
    public bool Durum { get; set; }
    public int EcrState { get; set; }
    public int EcrSaleState { get; set; }
    public int ExtError { get; set; }
    public string HataDetay { get; set; }
    public List<PaymentEntry> OdemeList { get; set; }
    public int SaleState { get; set; }
}
