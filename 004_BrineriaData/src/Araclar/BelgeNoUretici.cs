namespace Brineria.Data.Araclar
{
    /// <summary>
    /// Hands out document numbers. A series is the firm's active Parametreler row whose Tur is the
    /// kind's name; the first number of a kind makes that row from the kind's prefix and length.
    /// </summary>
    public static class BelgeNoUretici
    {
        /// <summary>
        /// Counts the series on by one and gives its row with Numara set: the prefix, then the count
        /// padded with zeros to Uzunluk. anahtar and kaynak, which the callers name ("EFatura",
        /// "Fatura"), are not used: the series is known by the firm and the kind.
        /// </summary>
        public static Parametreler Uret(GenelBilgi bilgi, TanimTuruInfo tur, string anahtar, string kaynak)
        {
            var seri = BrineriaRepo.Parametre.FirstOrDefault(p => p.FirmaID == bilgi.Firma.ID && p.Durum == 1 && p.Tur == tur.Ad)
                ?? new Parametreler { FirmaID = bilgi.Firma.ID, Durum = 1, Tur = tur.Ad, OnEk = tur.DefaultOnEk, Uzunluk = tur.Uzunluk, BelgeMi = tur.BelgeMi };
            seri.SonNumara++;
            if (seri.ID == 0)
                seri.ID = BrineriaRepo.Parametre.Insert(seri);
            else
                BrineriaRepo.Parametre.Update(seri, p => p.ID == seri.ID);
            seri.Numara = seri.OnEk + seri.SonNumara.ToString().PadLeft(seri.Uzunluk, '0');
            return seri;
        }
    }
}
