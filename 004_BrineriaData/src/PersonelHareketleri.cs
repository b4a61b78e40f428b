/*
 * Maps one movement row for a PersonelKodu, with Borc and Alacak amounts, currency and document
 * details, and adds members that live only in memory. _Bakiye is supplied from outside and _BA
 * labels its sign. _Start, _End and _AllDay turn Tarih and Saat into a one-hour span.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    [SugarIndex("idx_personelhar_kodu", "PersonelKodu", OrderByType.Asc)]
    public class PersonelHareketleri : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 20)] public string PersonelKodu { get; set; }

        [SugarColumn(Length = 50, IsNullable = true)]
        public string AdiSoyadi { get; set; }

        public DateTime Tarih { get; set; }

        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get; set; }

        [SugarColumn(Length = 20)] public string FaturaNumarasi { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Borc { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Alacak { get; set; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }

        /// <summary>
        /// New rows default to TL at rate 1, so callers that never set a currency still store a
        /// consistent pair.
        /// </summary>
        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizBirimi { get; set; } = "TL";

        [SugarColumn(Length = 10, DecimalDigits = 5)]
        public decimal DovizKuru { get; set; } = 1M;

        [SugarColumn(Length = 25)] public string BelgeTuru { get; set; }

        [SugarColumn(Length = 15, IsNullable = true)]
        public string IslemTuru { get; set; }

        [SugarColumn(Length = 15, IsNullable = true)]
        public string OdemeTuru { get; set; }

        [SugarColumn(Length = 50, IsNullable = true)]
        public string OdemeTipi { get; set; }

        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        public int PersonelID { get; set; }
        public int KullaniciID { get; set; }
        public int BelgeID { get; set; }
        public int HareketID { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Sube { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Kasa { get; set; }


        /// <summary>
        /// Neither stored nor computed here, so it stays 0 until the caller fills it, and _BA is
        /// empty until then.
        /// </summary>
        [SugarColumn(IsIgnore = true)] public decimal _Bakiye { get; set; }

        /// <summary>
        /// Positive gives "B", negative gives "A" and zero gives ""; for example 250 gives "B" and
        /// -40 gives "A".
        /// </summary>
        [SugarColumn(IsIgnore = true)] public string _BA => _Bakiye > 0 ? "B" : _Bakiye < 0 ? "A" : "";
        [SugarColumn(IsIgnore = true)] public PersonelTanimlari? _Personel { get; set; }

        [SugarColumn(IsIgnore = true)]
        public DateTime _Start
        {
            get
            {
                // Saat wins when it parses: "14:30" puts the start at 14:30 on Tarih's date.
                // TimeSpan.TryParse also reads a bare number as days, so "5" moves the start five
                // days ahead.
                if (!string.IsNullOrWhiteSpace(Saat) && TimeSpan.TryParse(Saat, out var saat))
                    return Tarih.Date.Add(saat);
                // Without a usable Saat, a Tarih that carries a time is used as is, and a midnight
                // Tarih starts at 09:00.
                return Tarih.TimeOfDay != TimeSpan.Zero ? Tarih : Tarih.Date.AddHours(9);
            }
        }

        /// <summary>
        /// Always one hour after _Start, and _AllDay is fixed to false.
        /// </summary>
        [SugarColumn(IsIgnore = true)] public DateTime _End => _Start.AddHours(1);
        [SugarColumn(IsIgnore = true)] public bool _AllDay => false;
    }
}
