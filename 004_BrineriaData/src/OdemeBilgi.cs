/*
 * Bundles everything one payment involves so it can travel as a single object: the customer
 * account and bank, the customer, cash, bank, meal-card, POS and card movement records, the Odeme
 * header and its line list. No field is initialised, so every member is null until a caller
 * assigns it.
 */
using System.ComponentModel;

namespace Brineria.Data
{
    public class OdemeBilgi
    {
        private CariHesaplar _cariHesap;
        private BankaTanimlari _banka;
        private CariHareketler _cariHareket;
        /// <summary>
        /// Has the same CariHareketler type as _cariHareket, so one payment can carry two separate
        /// customer movements.
        /// </summary>
        private CariHareketler _cariMailOrder;
        private KasaHareketleri _kasaHareket;
        private BankaHareketleri _bankaHareket;
        private YemekKartHareketleri _yemekHareket;
        private BankaPosHareketleri _posHareket;
        private BankaKartHareketleri _kartHareket;
        private Odeme _odeme;
        /// <summary>
        /// BindingList raises ListChanged on adds, removes and resets, so a bound control can
        /// follow changes to the payment lines.
        /// </summary>
        private BindingList<OdemeHareket> _odemeHareket;
        public CariHesaplar cariHesap { get => _cariHesap; set => _cariHesap = value; }
        public BankaTanimlari banka { get => _banka; set => _banka = value; }
        public CariHareketler cariHareket { get => _cariHareket; set => _cariHareket = value; }
        public CariHareketler cariMailOrder { get => _cariMailOrder; set => _cariMailOrder = value; }
        public KasaHareketleri kasaHareket { get => _kasaHareket; set => _kasaHareket = value; }
        public BankaHareketleri bankaHareket { get => _bankaHareket; set => _bankaHareket = value; }
        public YemekKartHareketleri yemekHareket { get => _yemekHareket; set => _yemekHareket = value; }
        public BankaPosHareketleri posHareket { get => _posHareket; set => _posHareket = value; }
        public BankaKartHareketleri kartHareket { get => _kartHareket; set => _kartHareket = value; }
        public Odeme odeme { get => _odeme; set => _odeme = value; }
        public BindingList<OdemeHareket> odemeHareket { get => _odemeHareket; set => _odemeHareket = value; }
    }
}
