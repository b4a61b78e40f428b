using Brineria.EDonusum.Modeller;

namespace Brineria.EDonusum.Servisler;

public partial class MukellefServisi
{
    /// <summary>
    /// Tarihten beri değişen mükellefleri sayfa sayfa (limit kadar) alır, her sayfayı geri çağrıya
    /// verir; dolu olmayan sayfa son sayfadır.
    /// </summary>
    private void DegisenMukellefleriGetir(DateTime baslangicTarihi, Action<List<DegisenMukellef>> veritabaniGuncelle, int limit)
    {
        if (apiAnahtari == null)
        {
            ApiAnahtariniKontrolEt();
            return;
        }
        var parametre = new DegisenMukellefParametre { startDate = baslangicTarihi.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), limit = limit };
        while (true)
        {
            var cevap = ServisIstegi<DegisenMukellefParametre, DegisenMukellefCevap>("gibaccount/changed", parametre);
            if (cevap?.data == null || cevap.data.Count == 0) return;
            veritabaniGuncelle(cevap.data);
            if (cevap.data.Count < limit) return;
            parametre.afterValue = cevap.afterValue;
        }
    }
}
