using System;
using System.Collections.Generic;

namespace Brineria.OkcWrapper.HuginT300
{
    /// <summary>
    /// HUGIN ÜRÜN SATIRI
    /// </summary>
    public class hugUrunler
    {
        public string Aciklama { get; set; }
        public bool AgirlikMi { get; set; }
        public int DepartmanNo { get; set; }
        public double Fiyat { get; set; }
        public double Miktar { get; set; }
    }

    /// <summary>
    /// HUGIN ÖDEME SATIRI
    /// </summary>
    public class hugOdemeler
    {
        public hugWrapper.hugOdemeTip OdemeTipi { get; set; }
        public decimal Tutar { get; set; }
        public int Taksit { get; set; } = 1;
        public Guid EslesmeAlan { get; set; }
    }

    /// <summary>
    /// HUGIN İŞLEM SONUCU
    /// </summary>
    public class hugOkcSonuc
    {
        public bool Durum { get; set; }
        public string HataDetay { get; set; }
        public List<hugOdemeler> OdemeList { get; set; }
    }
}
