using System.Collections.Generic;

namespace Brineria.Data
{
    /// <summary>
    /// Carries an invoice or POS document with its lines, account, account movement, payments,
    /// warehouse and till. Not a table; each part stays null until assigned.
    /// </summary>
    public class BelgeBilgi
    {
        public Fatura fatura { get; set; }
        public List<FaturaHareketleri> faturaHareket { get; set; }
        public CariHesaplar cariHesap { get; set; }
        public CariHareketler cariHareket { get; set; }
        public List<OdemeHareket> odemeHareket { get; set; }
        public DepoTanimlari depoTanim { get; set; }
        public KasaTanimlari kasaTanim { get; set; }
    }

    /// <summary>
    /// Document categories beside the literal "SATIS" and "ALIS" of TanimTuruInfo.Kategori.
    /// </summary>
    public static class SatisTurleri
    {
        public const string HIZMET = "HIZMET";
    }
}
