/*
 * Sets up a static client whose taxpayer service hands taxpayer and alias records to DataSqlKaydet
 * and progress reports to DataSqlGuncelle, then starts a full taxpayer fetch.
 */
using System;
using Brineria.EDonusum;
using Brineria.EDonusum.Modeller;
using Brineria.Data;


namespace Brineria.EDonusum.Yardimcilar
{
    public static class MukellefYardimci
    {
        private static EDonusumIstemci? istemci;

        public static void Baslat()
        {
            istemci = new EDonusumIstemci();

            istemci.Mukellef.MukellefKaydetFunc = l => l.DataSqlKaydet();
            istemci.Mukellef.AliasKaydetFunc = l => l.DataSqlKaydet();
            istemci.Mukellef.IlerlemeGuncellendi += pr => pr.DataSqlGuncelle();
        }

        public static void TumMukellefleriGetir(string dosyaAdi, int batchSize = 2000)
        {
            // Baslat must run first; otherwise this throws before any fetch starts.
            if (istemci == null) throw new InvalidOperationException("e-dönüşüm: hata: Mükellef servisi için MukellefYardimci.Baslat() çağrısı gereklidir.");
            istemci.Mukellef.TumMukellefleriGetir(dosyaAdi, batchSize);
        }
    }
}
