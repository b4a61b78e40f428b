/// <summary>
/// Line item for a sale; Birim defaults to "adet", a key of UnitMap.
/// </summary>
public sealed class SaleItem
{
    public string Aciklama { get; set; }
    public double Fiyat { get; set; }
    public double Miktar { get; set; }
    public int DepartmanNo { get; set; }
    public int IndirimOrani { get; set; }
    public double IndirimTutari { get; set; }
    public string Birim { get; set; } = "adet";
}
