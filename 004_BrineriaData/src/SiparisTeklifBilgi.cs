using Brineria.Data.Brineria;
using System.Collections.Generic;

namespace Brineria.Data
{
    /// <summary>
    /// This carries an order or quote with its lines, account, warehouse, till and parameters. It
    /// is not a table, since it has no BaseModel or column attributes. No property is initialized,
    /// so each stays null until assigned.
    /// </summary>
    public class SiparisTeklifBilgi
    {
        /// <summary>
        /// Sipariş nesnesi.
        /// </summary>
        public SiparisTeklif siparis { get; set; }

        /// <summary>
        /// Siparişe ait hareketler.
        /// </summary>
        public List<SiparisTeklifHareketleri> siparisHareket { get; set; }

        /// <summary>
        /// Cari hesap nesnesi.
        /// </summary>
        public CariHesaplar cariHesap { get; set; }

        /// <summary>
        /// Depo tanımı nesnesi.
        /// </summary>
        public DepoTanimlari depoTanim { get; set; }

        /// <summary>
        /// Kasa tanımı nesnesi.
        /// </summary>
        public KasaTanimlari kasaTanim { get; set; }

        /// <summary>
        /// Sipariş parametreleri nesnesi.
        /// </summary>
        public Parametreler siparisParametre { get; set; }
    }
}
