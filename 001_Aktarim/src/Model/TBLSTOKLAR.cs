namespace Aktarim.Model;

/// <summary>
/// A stock card of the source database (table TBLSTOKLAR), with its units from TBLBIRIMLER.
/// </summary>
public class TBLSTOKLAR
{
    public string STOKKODU { get; set; }
    public string MALINCINSI { get; set; }
    public string ISTIHBARAT { get; set; }
    public decimal MALIYET { get; set; }
    public decimal ALISFIYATI { get; set; }
    public decimal ENVANTER { get; set; }
    public int ALISKDVORANI { get; set; }
    public string KOD1 { get; set; }
    public string KOD2 { get; set; }
    public string KOD3 { get; set; }
    public string KOD4 { get; set; }
    public string KOD5 { get; set; }
    public string KOD6 { get; set; }
    /// <summary>
    /// The base unit first, then the larger ones.
    /// </summary>
    public List<TBLBIRIMLER> TBLBIRIMLER { get; set; } = new List<TBLBIRIMLER>();
}

/// <summary>
/// A unit of a source stock card (table TBLBIRIMLER), tied to the card by STOKKODU.
/// </summary>
public class TBLBIRIMLER
{
    public string STOKKODU { get; set; }
    public string BIRIMADI { get; set; }
    public string BARCODE { get; set; }
    public decimal SATISFIYATI1 { get; set; }
    public decimal SATISFIYATI2 { get; set; }
    public decimal SATISFIYATI3 { get; set; }
    public int KDV { get; set; }
    public int KDVDAHIL { get; set; }
    public int CARPAN { get; set; }
}
