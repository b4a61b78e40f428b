/*
 * Holds one line of a warehouse transfer document, stored through SqlSugar, and keeps its prices
 * consistent for an editor bound to it. The plain properties are the persisted columns and raise
 * no change events. The underscore-prefixed twins are left out of the table and are what an
 * editing grid should bind to. Each twin's setter writes its column, derives the other price from
 * KDV through CalculateMultiplier, recomputes both line totals in HesaplaTutarlar and raises
 * PropertyChanged under the twin's name. After a row is loaded, Init replays these setters so the
 * derived values match Fiyat and KDV.
 */
using Brineria.Data.Araclar;
using SqlSugar;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Brineria.Data
{
    /// <summary>
    /// Four non-unique ascending indexes serve lookups by invoice number, firm, date and stock
    /// item.
    /// </summary>
    [SugarIndex("idx_depotran_faturanumarasi", nameof(FaturaNumarasi), SqlSugar.OrderByType.Asc, false)]
    [SugarIndex("idx_depotran_firmaid", nameof(FirmaID), SqlSugar.OrderByType.Asc, false)]
    [SugarIndex("idx_depotran_tarih", nameof(Tarih), SqlSugar.OrderByType.Asc, false)]
    [SugarIndex("idx_depotran_stokid", nameof(StokID), SqlSugar.OrderByType.Asc, false)]
    public class DepoTransferHareketleri : BaseModel, INotifyPropertyChanged
    {
        String _FaturaNumarasi;
        [SugarColumn(Length = 20)]
        public string FaturaNumarasi { get => _FaturaNumarasi; set => _FaturaNumarasi = value; }

        int _FirmaID;
        public int FirmaID { get => _FirmaID; set => _FirmaID = value; }

        int _SubeID;
        public int SubeID { get => _SubeID; set => _SubeID = value; }

        int _KullaniciID;
        public int KullaniciID { get => _KullaniciID; set => _KullaniciID = value; }

        DateTime _Tarih;
        public DateTime Tarih { get => _Tarih; set => _Tarih = value; }

        /// <summary>
        /// Defaults to the clock time at construction, in 24-hour hours, minutes and seconds; a row
        /// loaded from the database gets the stored value instead.
        /// </summary>
        string _Saat = DateTime.Now.ToString("HH:mm:ss");
        [SugarColumn(Length = 10)]
        public string Saat { get => _Saat; set => _Saat = value; }

        int _StokID;
        public int StokID { get => _StokID; set => _StokID = value; }

        string _StokKodu = string.Empty;
        [SugarColumn(Length = 30)]
        public string StokKodu { get => _StokKodu; set => _StokKodu = value; }

        String _StokAdi = string.Empty;
        [SugarColumn(Length = 100)]
        public string StokAdi { get => _StokAdi; set => _StokAdi = value; }

        String _Birim = string.Empty;
        [SugarColumn(Length = 10)]
        public string Birim { get => _Birim; set => _Birim = value; }

        /// <summary>
        /// BirimAdet here and SNo below start at 1 rather than 0 for a new line.
        /// </summary>
        int _BirimAdet = 1;
        public int BirimAdet { get => _BirimAdet; set => _BirimAdet = value; }

        string _Barkod = string.Empty;
        [SugarColumn(Length = 100)]
        public string Barkod { get => _Barkod; set => _Barkod = value; }

        decimal fiyat;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Fiyat { get => fiyat; set => fiyat = value; }

        decimal fiyatDahil;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal FiyatDahil { get => fiyatDahil; set => fiyatDahil = value; }

        decimal miktar;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Miktar { get => miktar; set => miktar = value; }

        decimal kdv;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal KDV { get => kdv; set => kdv = value; }

        decimal toplamHaric;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal ToplamHaric { get => toplamHaric; set => toplamHaric = value; }

        decimal toplamDahil;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal ToplamDahil { get => toplamDahil; set => toplamDahil = value; }

        string _Aciklama = string.Empty;
        [SugarColumn(Length = 255)]
        public string Aciklama { get => _Aciklama; set => _Aciklama = value; }

        string _BelgeTuru = string.Empty;
        [SugarColumn(Length = 25)]
        public string BelgeTuru { get => _BelgeTuru; set => _BelgeTuru = value; }

        int _SNo = 1;
        public int SNo { get => _SNo; set => _SNo = value; }

        int _BelgeID;
        public int BelgeID { get => _BelgeID; set => _BelgeID = value; }

        /// <summary>
        /// Changes only the quantity: both prices stay as they are and both totals are recomputed,
        /// so a quantity of 0 zeroes them.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _Miktar
        {
            get { return Miktar; }
            set
            {
                Miktar = value;
                HesaplaToplam();
                OnPropertyChanged("_Miktar");
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal _Fiyat
        {
            get { return Fiyat; }
            set
            {
                Fiyat = value;
                // Keeps the VAT-inclusive price in step with the net one: with KDV 18, Fiyat 100
                // gives FiyatDahil 100 × 1.18 = 118.
                FiyatDahil = Fiyat * CalculateMultiplier(KDV);
                HesaplaToplam();
                OnPropertyChanged("_Fiyat");
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal _FiyatDahil
        {
            get { return FiyatDahil; }
            set
            {
                FiyatDahil = value;
                // Works in the inverse direction: with KDV 18, FiyatDahil 118 gives Fiyat 118 /
                // 1.18 = 100.
                Fiyat = FiyatDahil / CalculateMultiplier(KDV);
                HesaplaToplam();
                OnPropertyChanged("_FiyatDahil");
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal _KDV
        {
            get { return KDV; }
            set
            {
                KDV = value;
                // A rate change holds the net price fixed and moves the inclusive price.
                FiyatDahil = Fiyat * CalculateMultiplier(KDV);
                HesaplaToplam();
                OnPropertyChanged("_KDV");
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal _ToplamHaric
        {
            get { return ToplamHaric; }
            set
            {
                // The entered total is never stored directly. It becomes a unit price, and the
                // total is then recomputed from that price: with Miktar 3 and a total of 100,
                // Fiyat becomes 33.333… and ToplamHaric rounds back to 100.00. When Miktar is 0
                // the price stays unchanged and the totals end up 0.
                if (Miktar != 0)
                    Fiyat = value / Miktar;
                FiyatDahil = Fiyat * CalculateMultiplier(KDV);
                HesaplaToplam();
                OnPropertyChanged("_ToplamHaric");
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal _ToplamDahil
        {
            get { return ToplamDahil; }
            set
            {
                // Follows the same pattern for the inclusive total: it is divided by quantity to
                // give FiyatDahil, which is then converted back to a net Fiyat.
                if (_Miktar != 0)
                    FiyatDahil = value / _Miktar;
                Fiyat = FiyatDahil / CalculateMultiplier(KDV);
                HesaplaToplam();
                OnPropertyChanged("_ToplamDahil");
            }
        }

        /// <summary>
        /// Turns a percentage rate into a price factor: 18 gives 1.18, while 0 or any negative rate
        /// gives 1, so prices pass through unchanged.
        /// </summary>
        private decimal CalculateMultiplier(decimal kdv)
        {
            decimal multiplier = 1;
            if (kdv > 0)
            {
                multiplier = 1 + kdv / 100;
            }
            return multiplier;
        }

        void HesaplaToplam()
        {
            HesaplaTutarlar();
        }

        private void HesaplaTutarlar()
        {
            // Totals are computed only when both the net price and the quantity are positive; a
            // zero or negative value in either sets both totals to 0. Each total is rounded to two
            // places with halves going away from zero, so 10.125 × 1 becomes 10.13.
            if (Fiyat > 0 && _Miktar > 0)
            {
                ToplamHaric = Math.Round(Fiyat * _Miktar, 2, MidpointRounding.AwayFromZero);
                // ToplamDahil is built from FiyatDahil rather than from ToplamHaric times the
                // rate, so the two totals are rounded independently.
                ToplamDahil = Math.Round(FiyatDahil * _Miktar, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                ToplamDahil = 0;
                ToplamHaric = 0;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Call after loading a row; it replays the setters in this order. _FiyatDahil first sets
        /// Fiyat from the stored inclusive price. Then _Fiyat and _KDV recompute FiyatDahil from
        /// Fiyat and KDV, so the stored FiyatDahil is replaced by the derived one and both totals
        /// are recomputed. Each step also raises PropertyChanged.
        /// </summary>
        public void Init()
        {
            _Miktar = Miktar;
            _FiyatDahil = FiyatDahil;
            _Fiyat = Fiyat;
            _KDV = KDV;
        }
    }
}
