/// <summary>
/// One payment line; Tutar is decimal while sale prices are double.
/// </summary>
public sealed class PaymentEntry
{
    public int OdemeTipi { get; set; }
    public int GerceklesenOdemeTipi { get; set; }
    public decimal Tutar { get; set; }
    public Guid EslesmeAlan { get; set; }
    public int Taksit { get; set; }
}
