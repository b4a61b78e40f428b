namespace Brineria.Servis.Model;

/// <summary>
/// A finance slip as the client posts it to Finans/Ekle: the account, the kind of slip and its
/// payment lines.
/// </summary>
public class FinansDTO
{
    public int CariID { get; set; }
    public string BelgeTuru { get; set; }
    public string IslemTuru { get; set; }
    public string FaturaNumarasi { get; set; }
    public DateTime Tarih { get; set; }
    public string Saat { get; set; }
    public string Aciklama { get; set; }
    public int KullaniciID { get; set; }
    public List<FinansDetayDTO> Detay { get; set; }
}

public class FinansDetayDTO
{
    public decimal Tutar { get; set; }
    public string OdemeTuru { get; set; }
    public DateTime Vade { get; set; }
}
