/*
 * Carries a document header and its detail lines between client and service. Each property reads
 * and writes its private field with no checks.
 */
namespace Brineria.Servis.Model;

public class BelgeDTO
{
    private string belgeTuru;
    private string faturanumarasi;
    private DateTime tarih;
    private string saat;
    private string aciklama;
    private int depoID;
    private int kullaniciid;
    private int cariID;
    private List<BelgeDetayDTO> detay;

    public string BelgeTuru { get => belgeTuru; set => belgeTuru = value; }
    public string FaturaNumarasi { get => faturanumarasi; set => faturanumarasi = value; }
    public DateTime Tarih { get => tarih; set => tarih = value; }
    public string Saat { get => saat; set => saat = value; }
    public string Aciklama { get => aciklama; set => aciklama = value; }
    public int DepoID { get => depoID; set => depoID = value; }
    public int KullaniciID { get => kullaniciid; set => kullaniciid = value; }
    public int CariID { get => cariID; set => cariID = value; }
    /// <summary>
    /// Detay holds the document's lines and stays null until it is set.
    /// </summary>
    public virtual List<BelgeDetayDTO> Detay { get => detay; set => detay = value; }
}
