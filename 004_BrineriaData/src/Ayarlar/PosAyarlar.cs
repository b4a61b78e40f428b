/*
 * Plain settings class with no mapping attributes; every member is freely settable.
 */
namespace Brineria.Data.Ayarlar;

public class PosAyarlar
{
    public int ID { get; set; }
    public string ButonBoyutu { get; set; }
    public string TasarimBoyutu { get; set; }
    public string YaziciAdi { get; set; }
    public string YazarkasaModel { get; set; }
    public int ButonBolum { get; set; }
    public bool Cekmece { get; set; }
    public bool ResimGoster { get; set; }
    public string CekmeceYol { get; set; }
    public int KasaID { get; set; }
    /// <summary>
    /// Starts at 12000 on every new instance until a caller overwrites it.
    /// </summary>
    public decimal FisLimiti { get; set; } = 12000;

}
