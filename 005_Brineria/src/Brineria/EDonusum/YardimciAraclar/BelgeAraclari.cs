using Brineria.Data;

namespace Brineria.EDonusum.YardimciAraclar;

public static class BelgeAraclari
{
    /// <summary>
    /// Seçili faturayı satırları ve carisiyle birlikte belge olarak doldurur.
    /// </summary>
    public static BelgeBilgi SeciliBelgeDoldur(Fatura fatura)
    {
        return new BelgeBilgi
        {
            fatura = fatura,
            faturaHareket = BrineriaRepo.FaturaHareket.ToList(h => h.BelgeID == fatura.ID),
            cariHesap = BrineriaRepo.Cari.FirstOrDefault(c => c.ID == fatura.CariID)
        };
    }
}
