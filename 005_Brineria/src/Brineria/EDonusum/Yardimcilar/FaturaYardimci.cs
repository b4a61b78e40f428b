/*
 * Keeps one static client built from a username and password and uses it to fetch incoming
 * invoices for a date range; Baslat must run first, and calling it again replaces the client.
 */
using System;
using System.Collections.Generic;
using Brineria.EDonusum;
using Brineria.EDonusum.Modeller;
using Brineria.Data;

namespace Brineria.EDonusum.Yardimcilar
{
    public static class FaturaYardimci
    {
        private static EDonusumIstemci? istemci;

        public static void Baslat(string kullaniciAdi, string sifre)
        {
            istemci = new EDonusumIstemci(kullaniciAdi, sifre);
        }

        public static List<GelenFaturaIcerik> GelenFaturalariGetir(DateTime baslangic, DateTime bitis)
        {
            // Without Baslat, the call fails here with a clear message.
            if (istemci == null)
            {
                throw new InvalidOperationException("e-dönüşüm: hata: Fatura servisi için FaturaYardimci.Baslat() çağrısı gereklidir.");
            }
            return istemci.Fatura.GelenFaturalariGetir(baslangic, bitis, 20);
        }
    }
}
