/*
 * Defines the persisted entity types for stock cards, branches and product prices. Their SqlSugar
 * attributes set the column lengths, decimal precision, nullability and indexes. Two
 * attribute-free classes hold connection settings and a version number. Every property is a plain
 * get/set over a private backing field, so no setter checks or changes its value, and any limit
 * exists only in the column definition. TanimTurleri holds a fixed catalog of TanimTuruInfo
 * records, gathers them into a list by reflection during static initialization, and lets callers
 * search that list by display name.
 */
using System;
using Newtonsoft.Json;
using SqlSugar;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace Brineria.Data
{
    /// <summary>
    /// Both indexes are declared through SqlSugar and are built when its code-first step creates
    /// the table. Neither passes the unique flag, so the index does not reject two cards with the
    /// same StokKodu. They serve lookups and ordering by stock code and by stock name, both
    /// ascending.
    /// </summary>
    [SugarIndex("idx_stok_kodu", nameof(StokKartlari.StokKodu), OrderByType.Asc)]
    [SugarIndex("idx_stok_adi", nameof(StokKartlari.StokAdi), OrderByType.Asc)]
    public class StokKartlari : Araclar.BaseModel, IBaseModel
    {
        /// <summary>
        /// FirmaID has no SugarColumn attribute, so SqlSugar maps it with its default settings: a
        /// non-nullable int column named after the property.
        /// </summary>
        private int _FirmaID;

        private int _FirmalarOrtakStok;

        /// <summary>
        /// _StokKodu, _StokAdi and _StokGrubu are declared as non-nullable strings but have no
        /// initializer. On a new card they hold null, and the string? properties return that null
        /// until a value is set.
        /// </summary>
        private string _StokKodu;

        private string _StokAdi;

        private string _StokGrubu;

        private string? _Birim;

        private string? _Marka;

        private string? _Beden;

        private string? _Model;

        private string? _Renk;

        private string? _Barkod;

        private decimal _AlisFiyati;

        private decimal _SatisFiyati;

        private int _KDV;

        private int _AlisKDV;

        private int _KDVDahil;

        private int _KDVKisimID;

        private bool _WebEntegrasyon;

        private string? _Aciklama;

        private string? _TeknikOzellikler;

        private string? _StokTuru;

        private string? _RafOmru;

        private string? _Birim2;

        /// <summary>
        /// Starts at 1 rather than the int default 0, so a card created in code reports
        /// Birim2Carpan 1 until it is assigned. _Birim3Carpan below is initialized the same way.
        /// </summary>
        private int _Birim2Carpan = 1;

        private decimal _Birim2Fiyat;

        private string? _Birim2Barkod;

        private string? _Birim3;

        private int _Birim3Carpan = 1;

        private decimal _Birim3Fiyat;

        private string? _Birim3Barkod;

        private string? _TeraziGrubu;

        private string? _TeraziTusu;

        private string? _En;

        private string? _Boy;

        private string? _Yukseklik;

        private string? _Agirlik;

        private string? _ProjeKodu;

        private string? _OzelKod1;

        private string? _OzelKod2;

        private string? _OzelKod3;

        private string? _OzelKod4;

        private string? _OzelKod5;

        private string? _OzelKod6;

        private int _MinimumStokMiktari;

        private int _MaximumStokMiktari;

        private string? _Mensei;

        /// <summary>
        /// DateTime is a value type, so an unset SonKullanimTarihi holds DateTime.MinValue and
        /// never null, even though its column is declared nullable.
        /// </summary>
        private DateTime _SonKullanimTarihi;

        private decimal _Envanter;

        private DateTime _FiyatTarihi;

        /// <summary>
        /// Miktar is ignored by SqlSugar and never mapped, so this initializer is the only value it
        /// has until code assigns one. A fresh card therefore reports 1, not 0.
        /// </summary>
        private decimal _Miktar = decimal.One;

        /// <summary>
        /// Backing field for the _ArananBirim property. It holds a Barkodlar reference, is null on
        /// a new card, and is shared rather than duplicated by Klon.
        /// </summary>
        private Barkodlar? _ArananBirimDegeri;
        public int FirmaID
        {
            get
            {
                return _FirmaID;
            }
            set
            {
                _FirmaID = value;
            }
        }

        public int FirmalarOrtakStok
        {
            get
            {
                return _FirmalarOrtakStok;
            }
            set
            {
                _FirmalarOrtakStok = value;
            }
        }

        /// <summary>
        /// Length 30 caps the stored code, so a 31-character code does not fit the column.
        /// ExtendedAttribute is a value SqlSugar keeps on the column's metadata for reading at
        /// runtime; it does not change the generated schema.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 30)]
        public string? StokKodu
        {
            get
            {
                return _StokKodu;
            }
            set
            {
                _StokKodu = value;
            }
        }

        /// <summary>
        /// Like StokKodu, this column leaves IsNullable at its default of false, so code-first
        /// creates it NOT NULL and a row with a null name is refused by the database.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 100)]
        public string? StokAdi
        {
            get
            {
                return _StokAdi;
            }
            set
            {
                _StokAdi = value;
            }
        }

        /// <summary>
        /// Here the same ExtendedAttribute string sits next to IsNullable = true, so the column
        /// accepts NULL and nothing in the schema forces a value. The same pairing appears on
        /// Birim, Barkod, SatisFiyati and KDV.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public string? StokGrubu
        {
            get
            {
                return _StokGrubu;
            }
            set
            {
                _StokGrubu = value;
            }
        }

        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public string? Birim
        {
            get
            {
                return _Birim;
            }
            set
            {
                _Birim = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Marka
        {
            get
            {
                return _Marka;
            }
            set
            {
                _Marka = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Beden
        {
            get
            {
                return _Beden;
            }
            set
            {
                _Beden = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Renk
        {
            get
            {
                return _Renk;
            }
            set
            {
                _Renk = value;
            }
        }

        /// <summary>
        /// Barkod allows 100 characters, while Birim2Barkod and Birim3Barkod allow 30. A
        /// 40-character value fits here but in neither of those columns.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 100, IsNullable = true)]
        public string? Barkod
        {
            get
            {
                return _Barkod;
            }
            set
            {
                _Barkod = value;
            }
        }

        /// <summary>
        /// DecimalDigits = 5 with Length = 18 gives a decimal(18,5) column, with at most 13 digits
        /// before the point and 5 after. So 12.345678 cannot keep its sixth fractional digit, and
        /// 10^13 or more does not fit. SatisFiyati, Birim2Fiyat and Birim3Fiyat use the same
        /// precision.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
        public decimal AlisFiyati
        {
            get
            {
                return _AlisFiyati;
            }
            set
            {
                _AlisFiyati = value;
            }
        }

        [SugarColumn(DecimalDigits = 5, Length = 18, ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public decimal SatisFiyati
        {
            get
            {
                return _SatisFiyati;
            }
            set
            {
                _SatisFiyati = value;
            }
        }

        /// <summary>
        /// KDV, AlisKDV, KDVDahil and KDVKisimID are ints. As value types they read 0 when never
        /// set, and no setter in this class limits their range.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public int KDV
        {
            get
            {
                return _KDV;
            }
            set
            {
                _KDV = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public int AlisKDV
        {
            get
            {
                return _AlisKDV;
            }
            set
            {
                _AlisKDV = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public int KDVDahil
        {
            get
            {
                return _KDVDahil;
            }
            set
            {
                _KDVDahil = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public int KDVKisimID
        {
            get
            {
                return _KDVKisimID;
            }
            set
            {
                _KDVKisimID = value;
            }
        }

        /// <summary>
        /// A bool defaults to false on a new card. IsNullable only lets the column hold NULL; the
        /// property itself can never be null.
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public bool WebEntegrasyon
        {
            get
            {
                return _WebEntegrasyon;
            }
            set
            {
                _WebEntegrasyon = value;
            }
        }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string? Aciklama
        {
            get
            {
                return _Aciklama;
            }
            set
            {
                _Aciklama = value;
            }
        }

        /// <summary>
        /// TeknikOzellikler gets only 20 characters, far fewer than the 255 that Aciklama allows,
        /// so longer text does not fit this column.
        /// </summary>
        [SugarColumn(Length = 20, IsNullable = true)]

        public string? TeknikOzellikler
        {
            get
            {
                return _TeknikOzellikler;
            }
            set
            {
                _TeknikOzellikler = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? StokTuru
        {
            get
            {
                return _StokTuru;
            }
            set
            {
                _StokTuru = value;
            }
        }

        /// <summary>
        /// RafOmru is a string of at most 3 characters: "365" fits and "1000" does not. Nothing
        /// here parses it as a number.
        /// </summary>
        [SugarColumn(Length = 3, IsNullable = true)]
        public string? RafOmru
        {
            get
            {
                return _RafOmru;
            }
            set
            {
                _RafOmru = value;
            }
        }

        /// <summary>
        /// Birim2 and Birim3 allow 15 characters, the same length UrunFiyatTablosu gives its Birim
        /// column. The main Birim column above has no Length set.
        /// </summary>
        [SugarColumn(Length = 15, IsNullable = true)]
        public string? Birim2
        {
            get
            {
                return _Birim2;
            }
            set
            {
                _Birim2 = value;
            }
        }

        /// <summary>
        /// Mapped as a nullable column, but the setter accepts zero or negative values unchanged.
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public int Birim2Carpan
        {
            get
            {
                return _Birim2Carpan;
            }
            set
            {
                _Birim2Carpan = value;
            }
        }

        [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
        public decimal Birim2Fiyat
        {
            get
            {
                return _Birim2Fiyat;
            }
            set
            {
                _Birim2Fiyat = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? Birim2Barkod
        {
            get
            {
                return _Birim2Barkod;
            }
            set
            {
                _Birim2Barkod = value;
            }
        }

        [SugarColumn(Length = 15, IsNullable = true)]
        public string? Birim3
        {
            get
            {
                return _Birim3;
            }
            set
            {
                _Birim3 = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public int Birim3Carpan
        {
            get
            {
                return _Birim3Carpan;
            }
            set
            {
                _Birim3Carpan = value;
            }
        }

        [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
        public decimal Birim3Fiyat
        {
            get
            {
                return _Birim3Fiyat;
            }
            set
            {
                _Birim3Fiyat = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? Birim3Barkod
        {
            get
            {
                return _Birim3Barkod;
            }
            set
            {
                _Birim3Barkod = value;
            }
        }


        [SugarColumn(Length = 20, IsNullable = true)]
        public string? TeraziGrubu
        {
            get
            {
                return _TeraziGrubu;
            }
            set
            {
                _TeraziGrubu = value;
            }
        }

        /// <summary>
        /// TeraziGrubu allows 20 characters and TeraziTusu only 5.
        /// </summary>
        [SugarColumn(Length = 5, IsNullable = true)]
        public string? TeraziTusu
        {
            get
            {
                return _TeraziTusu;
            }
            set
            {
                _TeraziTusu = value;
            }
        }

        /// <summary>
        /// En, Boy, Yukseklik and Agirlik are strings of at most 5 characters, not numbers. "12.50"
        /// fits, but "123.45" has six characters and does not. Any arithmetic on them needs parsing
        /// first.
        /// </summary>
        [SugarColumn(Length = 5, IsNullable = true)]
        public string? En
        {
            get
            {
                return _En;
            }
            set
            {
                _En = value;
            }
        }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string? Boy
        {
            get
            {
                return _Boy;
            }
            set
            {
                _Boy = value;
            }
        }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string? Yukseklik
        {
            get
            {
                return _Yukseklik;
            }
            set
            {
                _Yukseklik = value;
            }
        }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string? Agirlik
        {
            get
            {
                return _Agirlik;
            }
            set
            {
                _Agirlik = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? ProjeKodu
        {
            get
            {
                return _ProjeKodu;
            }
            set
            {
                _ProjeKodu = value;
            }
        }

        /// <summary>
        /// OzelKod1 through OzelKod6 share one shape: nullable strings of up to 30 characters with
        /// no other rule attached.
        /// </summary>
        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod1
        {
            get
            {
                return _OzelKod1;
            }
            set
            {
                _OzelKod1 = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod2
        {
            get
            {
                return _OzelKod2;
            }
            set
            {
                _OzelKod2 = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod3
        {
            get
            {
                return _OzelKod3;
            }
            set
            {
                _OzelKod3 = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod4
        {
            get
            {
                return _OzelKod4;
            }
            set
            {
                _OzelKod4 = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod5
        {
            get
            {
                return _OzelKod5;
            }
            set
            {
                _OzelKod5 = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? OzelKod6
        {
            get
            {
                return _OzelKod6;
            }
            set
            {
                _OzelKod6 = value;
            }
        }

        /// <summary>
        /// The minimum and maximum are independent ints. Neither setter compares them, so a minimum
        /// above the maximum is stored as given.
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public int MinimumStokMiktari
        {
            get
            {
                return _MinimumStokMiktari;
            }
            set
            {
                _MinimumStokMiktari = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public int MaximumStokMiktari
        {
            get
            {
                return _MaximumStokMiktari;
            }
            set
            {
                _MaximumStokMiktari = value;
            }
        }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string? Mensei
        {
            get
            {
                return _Mensei;
            }
            set
            {
                _Mensei = value;
            }
        }

        [SugarColumn(IsNullable = true)]
        public DateTime SonKullanimTarihi
        {
            get
            {
                return _SonKullanimTarihi;
            }
            set
            {
                _SonKullanimTarihi = value;
            }
        }

        /// <summary>
        /// IsIgnore keeps Envanter out of the table: SqlSugar creates no column and neither reads
        /// nor writes it. The value lives only on the object and is gone when the card is loaded
        /// again. FiyatTarihi, Miktar and _ArananBirim below are treated the same way.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Envanter
        {
            get
            {
                return _Envanter;
            }
            set
            {
                _Envanter = value;
            }
        }


        /// <summary>
        /// UrunFiyatTablosu.FiyatTarihi is a mapped column, but this one is ignored, so a date set
        /// here is never saved with the card.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public DateTime FiyatTarihi
        {
            get
            {
                return _FiyatTarihi;
            }
            set
            {
                _FiyatTarihi = value;
            }
        }

        [SugarColumn(IsIgnore = true)]
        public decimal Miktar
        {
            get
            {
                return _Miktar;
            }
            set
            {
                _Miktar = value;
            }
        }

        /// <summary>
        /// The property name keeps its leading underscore. It exposes _ArananBirimDegeri and, being
        /// ignored, is never persisted.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Barkodlar? _ArananBirim
        {
            get
            {
                return _ArananBirimDegeri;
            }
            set
            {
                _ArananBirimDegeri = value;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy of every instance field, including those declared
        /// in the base class. Value fields and decimals are duplicated. Strings are shared but
        /// cannot change in place. The Barkodlar object behind _ArananBirim is the same instance in
        /// both cards, so changing its members through the clone also changes them in the original.
        /// </summary>
        public StokKartlari Klon()
        {
            return (StokKartlari)MemberwiseClone();
        }
    }

    /// <summary>
    /// FirmaID is a plain non-nullable int column. SubeAdi and SubeTanimi are nullable strings of
    /// up to 20 characters, and SubeAdres of up to 100.
    /// </summary>
    public class SubeTanimlari : Araclar.BaseModel, IBaseModel
    {
        private int _FirmaID;

        private string? _SubeAdi;

        private string? _SubeTanimi;

        private string? _SubeAdres;
        public int FirmaID
        {
            get
            {
                return _FirmaID;
            }
            set
            {
                _FirmaID = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? SubeAdi
        {
            get
            {
                return _SubeAdi;
            }
            set
            {
                _SubeAdi = value;
            }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string? SubeTanimi
        {
            get
            {
                return _SubeTanimi;
            }
            set
            {
                _SubeTanimi = value;
            }
        }

        [SugarColumn(Length = 100, IsNullable = true)]
        public string? SubeAdres
        {
            get
            {
                return _SubeAdres;
            }
            set
            {
                _SubeAdres = value;
            }
        }
    }

    /// <summary>
    /// Each public static readonly field is one catalog entry. readonly only stops a field from
    /// pointing at another object. The TanimTuruInfo it holds has public setters, so assigning
    /// Uzunluk on one entry changes it for every user of that field and of TumTanimTurleri, which
    /// holds the same references. GetByAd matches Ad with ==, an ordinal, case-sensitive
    /// comparison, so "Alis Faturasi" without the Turkish letters finds nothing. Every Ad here is
    /// distinct, so at most one entry matches.
    /// </summary>
    public static class TanimTurleri
    {
        public static readonly TanimTuruInfo ALIS_FATURASI = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Ad = "Alış Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "AF-"
        };

        public static readonly TanimTuruInfo SATIS_FATURASI = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "Satış Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SF-"
        };

        public static readonly TanimTuruInfo E_ARSIV = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "E-Arşiv",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "EAS-"
        };

        public static readonly TanimTuruInfo E_FATURA = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "E-Fatura",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "EFA-"
        };

        /// <summary>
        /// POS and POS_IADE both use "PSF-", FINANS and FINANSDEVIR both "FF-", and STOK_SIFIRLAMA
        /// and SAYIM both "SS-". DefaultOnEk alone cannot tell these pairs apart; only Ad differs,
        /// plus Iade for the POS pair.
        /// </summary>
        public static readonly TanimTuruInfo POS = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "Perakende Satış Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "PSF-"
        };

        /// <summary>
        /// STOK_GIRIS_FISI sets no Kategori, so it keeps the empty default. The other stock slips,
        /// the finance, reset, count and transfer slips do the same.
        /// </summary>
        public static readonly TanimTuruInfo STOK_GIRIS_FISI = new TanimTuruInfo
        {
            Ad = "Stok Giriş Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "GF-"
        };

        public static readonly TanimTuruInfo STOK_CIKIS_FISI = new TanimTuruInfo
        {
            Ad = "Stok Çıkış Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "CF-"
        };

        public static readonly TanimTuruInfo FINANS = new TanimTuruInfo
        {
            Ad = "Finans Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "FF-"
        };

        /// <summary>
        /// Entries with Iade true keep the Kategori of the matching non-return document. For
        /// example, POS_IADE stays "SATIS" and ALISTAN_IADE_FATURASI stays "ALIS".
        /// </summary>
        public static readonly TanimTuruInfo POS_IADE = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Iade = true,
            Ad = "POS İade Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "PSF-"
        };

        public static readonly TanimTuruInfo STOK_SIFIRLAMA = new TanimTuruInfo
        {
            Ad = "Stok Sıfırlama Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SS-"
        };

        public static readonly TanimTuruInfo FINANSDEVIR = new TanimTuruInfo
        {
            Ad = "Finansal Devir Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "FF-"
        };

        public static readonly TanimTuruInfo ALISTAN_IADE_FATURASI = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Iade = true,
            Ad = "Alıştan İade Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "AIF-"
        };

        public static readonly TanimTuruInfo SATISTAN_IADE_FATURASI = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Iade = true,
            Ad = "Satıştan İade Faturası",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SIF-"
        };

        public static readonly TanimTuruInfo SAYIM = new TanimTuruInfo
        {
            Ad = "Sayım",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SS-"
        };

        /// <summary>
        /// ALINAN_SIPARIS is "SATIS" and VERILEN_SIPARIS is "ALIS", while ALINAN_TEKLIF is "ALIS"
        /// and VERILEN_TEKLIF is "SATIS". Kategori therefore cannot be derived from the ALINAN or
        /// VERILEN part of the field name.
        /// </summary>
        public static readonly TanimTuruInfo ALINAN_SIPARIS = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "Alınan Sipariş",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "ASIP-"
        };

        public static readonly TanimTuruInfo VERILEN_SIPARIS = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Ad = "Verilen Sipariş",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "VSIP-"
        };

        public static readonly TanimTuruInfo ALINAN_TEKLIF = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Ad = "Alınan Teklif",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "ATKLF-"
        };

        public static readonly TanimTuruInfo VERILEN_TEKLIF = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "Verilen Teklif",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "VTKLF-"
        };

        /// <summary>
        /// Cari, Stok, Banka and Personel leave BelgeMi false and use Uzunluk 8, while every entry
        /// with BelgeMi true uses 9.
        /// </summary>
        public static readonly TanimTuruInfo Cari = new TanimTuruInfo
        {
            Ad = "Cari Hesap",
            Uzunluk = 8,
            DefaultOnEk = "C-"
        };

        public static readonly TanimTuruInfo Stok = new TanimTuruInfo
        {
            Ad = "Stok Kartı",
            Uzunluk = 8,
            DefaultOnEk = "S-"
        };

        public static readonly TanimTuruInfo Banka = new TanimTuruInfo
        {
            Ad = "Banka Kartı",
            Uzunluk = 8,
            DefaultOnEk = "B-"
        };

        /// <summary>
        /// Ean8, Ean13 and Terazi set Uzunluk to 0 and an empty DefaultOnEk. Like the other
        /// non-document entries, they leave BelgeMi false and Kategori empty.
        /// </summary>
        public static readonly TanimTuruInfo Ean8 = new TanimTuruInfo
        {
            Ad = "Ean-8",
            Uzunluk = 0,
            DefaultOnEk = ""
        };

        public static readonly TanimTuruInfo Ean13 = new TanimTuruInfo
        {
            Ad = "Ean-13",
            Uzunluk = 0,
            DefaultOnEk = ""
        };

        public static readonly TanimTuruInfo Terazi = new TanimTuruInfo
        {
            Ad = "Terazi",
            Uzunluk = 0,
            DefaultOnEk = ""
        };

        public static readonly TanimTuruInfo Personel = new TanimTuruInfo
        {
            Ad = "Personel",
            Uzunluk = 8,
            DefaultOnEk = "P-"
        };

        public static readonly TanimTuruInfo ALIS_IRSALIYESI = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Ad = "Alış İrsaliyesi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "AI-"
        };

        public static readonly TanimTuruInfo SATIS_IRSALIYESI = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Ad = "Satış İrsaliyesi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SI-"
        };

        public static readonly TanimTuruInfo ALISTAN_IADE_IRSALIYESI = new TanimTuruInfo
        {
            Kategori = "ALIS",
            Iade = true,
            Ad = "Alıştan İade İrsaliyesi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "AIDI-"
        };

        public static readonly TanimTuruInfo SATISTAN_IADE_IRSALIYESI = new TanimTuruInfo
        {
            Kategori = "SATIS",
            Iade = true,
            Ad = "Satıştan İade İrsaliyesi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "SIDI-"
        };

        public static readonly TanimTuruInfo STOK_GIRIS_IADE_FISI = new TanimTuruInfo
        {
            Ad = "Stok Giriş İade Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "GIF-"
        };

        public static readonly TanimTuruInfo STOK_CIKIS_IADE_FISI = new TanimTuruInfo
        {
            Ad = "Stok Çıkış İade Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "CIF-"
        };

        public static readonly TanimTuruInfo DEPO_TRANSFER = new TanimTuruInfo
        {
            Ad = "Depo Transfer Fişi",
            BelgeMi = true,
            Uzunluk = 9,
            DefaultOnEk = "DTF-"
        };

        /// <summary>
        /// Reflection collects each public static field whose type is exactly TanimTuruInfo; this
        /// field is a List, so it excludes itself. C# runs static initializers in declaration
        /// order, so every entry above is already built when this runs. A TanimTuruInfo field
        /// declared below this line would still be null at that point and would enter the list as
        /// null.
        /// </summary>
        public static readonly List<TanimTuruInfo> TumTanimTurleri = (from field in typeof(TanimTurleri).GetFields(BindingFlags.Static | BindingFlags.Public)
                                                                          where field.FieldType == typeof(TanimTuruInfo)
                                                                          select (TanimTuruInfo)field.GetValue(null)).ToList();

        /// <summary>
        /// The type with this display name, or null.
        /// </summary>
        public static TanimTuruInfo GetByAd(string ad) => TumTanimTurleri.FirstOrDefault(t => t.Ad == ad);
    }

    /// <summary>
    /// A plain mutable record with no constructor logic. A bare instance has Ad and Kategori empty,
    /// Uzunluk 0, BelgeMi and Iade false, and DefaultOnEk null. Catalog entries get these same
    /// values for any property their initializer omits.
    /// </summary>
    public class TanimTuruInfo
    {
        private string _Ad = string.Empty;

        private int _Uzunluk;

        private bool _BelgeMi;

        /// <summary>
        /// Can be null on a bare instance, although every catalog entry in TanimTurleri sets it.
        /// </summary>
        private string? _DefaultOnEk;

        public string Ad
        {
            get
            {
                return _Ad;
            }
            set
            {
                _Ad = value;
            }
        }

        public int Uzunluk
        {
            get
            {
                return _Uzunluk;
            }
            set
            {
                _Uzunluk = value;
            }
        }

        public bool BelgeMi
        {
            get
            {
                return _BelgeMi;
            }
            set
            {
                _BelgeMi = value;
            }
        }

        public string? DefaultOnEk
        {
            get
            {
                return _DefaultOnEk;
            }
            set
            {
                _DefaultOnEk = value;
            }
        }

        /// <summary>
        /// "SATIS" or "ALIS" for the documents that move stock that way; empty for the others.
        /// </summary>
        public string Kategori { get; set; } = string.Empty;

        /// <summary>
        /// True for the return documents.
        /// </summary>
        public bool Iade { get; set; }
    }

    /// <summary>
    /// No SqlSugar attributes and no base class. Every field except ID is a string, so Port and
    /// Trusted hold text rather than a number or a bool and must be converted wherever they are
    /// used.
    /// </summary>
    public class TblConnection
    {
        private int _ID;

        private string? _Server;

        private string? _Username;

        private string? _Password;

        private string? _DatabaseName;

        private string? _ConnectID;

        private string? _Port;

        private string? _Trusted;
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public string? Server
        {
            get
            {
                return _Server;
            }
            set
            {
                _Server = value;
            }
        }

        public string? Username
        {
            get
            {
                return _Username;
            }
            set
            {
                _Username = value;
            }
        }

        public string? Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
            }
        }

        public string? DatabaseName
        {
            get
            {
                return _DatabaseName;
            }
            set
            {
                _DatabaseName = value;
            }
        }

        public string? ConnectID
        {
            get
            {
                return _ConnectID;
            }
            set
            {
                _ConnectID = value;
            }
        }

        public string? Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }

        public string? Trusted
        {
            get
            {
                return _Trusted;
            }
            set
            {
                _Trusted = value;
            }
        }
    }

    /// <summary>
    /// Carries a single nullable string, No, with no mapping attributes.
    /// </summary>
    public class TblVersiyon
    {
        private string? _No;
        public string? No
        {
            get
            {
                return _No;
            }
            set
            {
                _No = value;
            }
        }
    }

    /// <summary>
    /// Holds prices and a price date per FirmaID and StokID. StokID is a plain int with no relation
    /// declared, so nothing in this mapping ties it to a StokKartlari row.
    /// </summary>
    public class UrunFiyatTablosu : Araclar.BaseModel, IBaseModel
    {
        private decimal _Fiyat1;

        private DateTime _FiyatTarihi;

        private decimal _AlisFiyati;

        private int _FirmaID;

        private int _StokID;

        private string? _Birim;
        /// <summary>
        /// Fiyat1 and AlisFiyati use the same decimal(18,5) precision as the card's prices but omit
        /// IsNullable, so code-first creates their columns NOT NULL.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Fiyat1
        {
            get
            {
                return _Fiyat1;
            }
            set
            {
                _Fiyat1 = value;
            }
        }

        /// <summary>
        /// Unlike the ignored StokKartlari.FiyatTarihi, this one is a mapped column. An unset value
        /// holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime FiyatTarihi
        {
            get
            {
                return _FiyatTarihi;
            }
            set
            {
                _FiyatTarihi = value;
            }
        }

        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal AlisFiyati
        {
            get
            {
                return _AlisFiyati;
            }
            set
            {
                _AlisFiyati = value;
            }
        }

        public int FirmaID
        {
            get
            {
                return _FirmaID;
            }
            set
            {
                _FirmaID = value;
            }
        }


        public int StokID
        {
            get
            {
                return _StokID;
            }
            set
            {
                _StokID = value;
            }
        }

        /// <summary>
        /// Nullable and capped at 15 characters, the same limit as Birim2 and Birim3 on
        /// StokKartlari.
        /// </summary>
        [SugarColumn(Length = 15, IsNullable = true)]
        public string? Birim
        {
            get
            {
                return _Birim;
            }
            set
            {
                _Birim = value;
            }
        }
    }
}
