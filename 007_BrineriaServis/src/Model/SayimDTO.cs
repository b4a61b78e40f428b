namespace Brineria.Servis.Model;

/// <summary>
/// A stock count (Stok/Sayim) or a label request (Stok/Etiket): the warehouse, the count's name
/// and time, and the counted stock codes.
/// </summary>
public class SayimDTO
{
    public int DepoID { get; set; }
    public string Adi { get; set; }
    public DateTime Tarih { get; set; }
    public List<SayimDetayDTO> detay { get; set; }
}

public class SayimDetayDTO
{
    public string StokKodu { get; set; }
    public decimal Miktar { get; set; }
    public DateTime Tarih { get; set; }
}
