/*
 * Defines an entity that SqlSugar maps to a database table. Each private field backs one public
 * property, and the SugarColumn attributes set column length, decimal scale and nullability when
 * SqlSugar builds or reads the table. The SugarIndex attributes on the class add two ascending
 * indexes. Properties marked IsIgnore hold in-memory values that are never stored. Klon returns a
 * shallow copy of an instance.
 */
using System;
using SqlSugar;
using Brineria.Data.Araclar;
namespace Brineria.Data
{
    /// <summary>
    /// Neither index passes the unique flag, so the database still accepts several rows with the
    /// same StokKodu or StokAdi; the indexes only speed up lookups and ordering on those columns.
    /// </summary>
    [SugarIndex("idx_stokkodu", "StokKodu", OrderByType.Asc)]
    [SugarIndex("idx_stokadi", "StokAdi", OrderByType.Asc)]
    public class StokKart : BaseModel, IBaseModel
    {
        /// <summary>
        /// Int properties without a SugarColumn attribute use SqlSugar's default mapping and hold 0
        /// until they are set.
        /// </summary>
        private int _FirmaID;
        public int FirmaID { get { return _FirmaID; }set {_FirmaID = value; } }
        private int _FirmalarOrtakStok;
        public int FirmalarOrtakStok { get { return _FirmalarOrtakStok; }set { _FirmalarOrtakStok = value; } }
        private string _StokKodu;
        /// <summary>
        /// IsZorunlumu=true is a plain string that SqlSugar carries as extended column metadata and
        /// does not turn into a NOT NULL constraint, which is why several columns pair it with
        /// IsNullable = true; here Length = 30 caps StokKodu at 30 characters.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 30)]
        public string StokKodu { get { return _StokKodu; }set { _StokKodu = value; } }


        private string _StokAdi;
        /// <summary>
        /// StokAdi is indexed at class level yet nullable, so rows without a StokAdi can still be
        /// stored and are included in that index.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 100, IsNullable = true)]
        public string StokAdi { get { return _StokAdi; } set { _StokAdi = value; } }

        private string _StokGrubu;
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public string StokGrubu { get { return _StokGrubu; } set { _StokGrubu = value; } }

        private string _Birim;
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public string Birim { get { return _Birim; } set { _Birim = value; } }

        private string _Marka;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Marka { get { return _Marka; } set { _Marka = value; } }

        private string _Beden;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Beden { get { return _Beden; } set { _Beden = value; } }

        private string _Model;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Model { get { return _Model; } set { _Model = value; } }

        private string _Renk;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Renk { get { return _Renk; } set { _Renk = value; } }

        private string _Barkod;
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public string Barkod { get { return _Barkod; } set { _Barkod = value; } }

        private decimal _AlisFiyati;
        /// <summary>
        /// DecimalDigits = 5 with Length = 18 gives an 18-digit column with 5 decimal places,
        /// leaving 13 digits before the point; a price like 12.3456789 keeps only five decimals
        /// once stored.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal AlisFiyati { get { return _AlisFiyati; } set { _AlisFiyati = value; } }

        private decimal _SatisFiyati;
        [SugarColumn(DecimalDigits = 5, Length = 18, ExtendedAttribute = "IsZorunlumu=true")]
        public decimal SatisFiyati { get { return _SatisFiyati; } set { _SatisFiyati = value; } }
        private int _KDV;
        /// <summary>
        /// The CLR type is a non-nullable int, so a database null cannot come back as null here
        /// even though the column allows it.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", IsNullable = true)]
        public int KDV { get { return _KDV; } set { _KDV = value; } }
        private int _AlisKDV;
        public int AlisKDV { get { return _AlisKDV; } set { _AlisKDV = value; } }

        private int _KDVDahil;
        public int KDVDahil { get { return _KDVDahil; } set { _KDVDahil = value; } }

        private int _KDVKisimID;
        public int KDVKisimID { get { return _KDVKisimID; } set { _KDVKisimID = value; } }

        /// <summary>
        /// Starts as false rather than null, so a new instance saved without touching this property
        /// stores false.
        /// </summary>
        private bool? _WebEntegrasyon = false;
        public bool? WebEntegrasyon { get { return _WebEntegrasyon; } set { _WebEntegrasyon = value; } }

        private string _Aciklama;
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get { return _Aciklama; } set { _Aciklama = value; } }

        private string _TeknikOzellikler;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string TeknikOzellikler { get { return _TeknikOzellikler; } set { _TeknikOzellikler = value; } }

        private string _StokTuru;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string StokTuru { get { return _StokTuru; } set { _StokTuru = value; } }

        //raf
        private string _RafOmru;
        /// <summary>
        /// Length = 3 leaves room for at most three characters in the column.
        /// </summary>
        [SugarColumn(Length = 3, IsNullable = true)]
        public string RafOmru { get { return _RafOmru; } set { _RafOmru = value; } }

        private string _Birim2;
        [SugarColumn(Length = 15, IsNullable = true)]
        public string Birim2 { get { return _Birim2; } set { _Birim2 = value; } }

        /// <summary>
        /// Defaults to 1 instead of null or 0, so a freshly created instance has a neutral
        /// multiplier for its second unit until one is set; a value loaded from the database
        /// replaces it.
        /// </summary>
        private int? _Birim2Carpan = 1;
        [SugarColumn(IsNullable = true)]
        public int? Birim2Carpan { get { return _Birim2Carpan; } set { _Birim2Carpan = value; } }

        private decimal? _Birim2Fiyat;
        /// <summary>
        /// Same 18,5 scale as the main prices; the property is nullable, so null here means no
        /// price has been assigned in memory.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal? Birim2Fiyat { get { return _Birim2Fiyat; } set { _Birim2Fiyat = value; } }

        private string _Birim2Barkod;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string Birim2Barkod { get { return _Birim2Barkod; } set { _Birim2Barkod = value; } }

        private string _Birim3;
        [SugarColumn(Length = 15, IsNullable = true)]
        public string Birim3 { get { return _Birim3; } set { _Birim3 = value; } }

        /// <summary>
        /// Same default of 1 as Birim2Carpan, for the third unit.
        /// </summary>
        private int? _Birim3Carpan = 1;
        [SugarColumn(IsNullable = true)]
        public int? Birim3Carpan { get { return _Birim3Carpan; } set { _Birim3Carpan = value; } }

        private decimal? _Birim3Fiyat;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal? Birim3Fiyat { get { return _Birim3Fiyat; } set { _Birim3Fiyat = value; } }

        private string _Birim3Barkod;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string Birim3Barkod { get { return _Birim3Barkod; } set { _Birim3Barkod = value; } }

        private string _TeraziGrubu;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string TeraziGrubu { get { return _TeraziGrubu; } set { _TeraziGrubu = value; } }

        private string _TeraziTusu;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string TeraziTusu { get { return _TeraziTusu; } set { _TeraziTusu = value; } }

        private string _En;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string En { get { return _En; } set { _En = value; } }

        private string _Boy;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string Boy { get { return _Boy; } set { _Boy = value; } }

        private string _Yukseklik;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string Yukseklik { get { return _Yukseklik; } set { _Yukseklik = value; } }

        private string _Agirlik;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string Agirlik { get { return _Agirlik; } set { _Agirlik = value; } }

        private string _ProjeKodu;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string ProjeKodu { get { return _ProjeKodu; } set { _ProjeKodu = value; } }

        private string _OzelKod1;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod1 { get { return _OzelKod1; } set { _OzelKod1 = value; } }

        private string _OzelKod2;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod2 { get { return _OzelKod2; } set { _OzelKod2 = value; } }

        private string _OzelKod3;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod3 { get { return _OzelKod3; } set { _OzelKod3 = value; } }

        private string _OzelKod4;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod4 { get { return _OzelKod4; } set { _OzelKod4 = value; } }

        private string _OzelKod5;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod5 { get { return _OzelKod5; } set { _OzelKod5 = value; } }

        private string _OzelKod6;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod6 { get { return _OzelKod6; } set { _OzelKod6 = value; } }

        /// <summary>
        /// Both stock limits start at 0 on a new instance rather than null; loaded rows overwrite
        /// them with the stored value, which may be null.
        /// </summary>
        private int? _MinimumStokMiktari = 0;
        [SugarColumn(IsNullable = true)]
        public int? MinimumStokMiktari { get { return _MinimumStokMiktari; } set { _MinimumStokMiktari = value; } }

        private int? _MaximumStokMiktari = 0;
        [SugarColumn(IsNullable = true)]
        public int? MaximumStokMiktari { get { return _MaximumStokMiktari; } set { _MaximumStokMiktari = value; } }

        private string _Mensei;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string Mensei { get { return _Mensei; } set { _Mensei = value; } }

        private DateTime? _SonKullanimTarihi;
        /// <summary>
        /// Has no SugarColumn attribute, so it maps with SqlSugar's defaults for a nullable
        /// DateTime.
        /// </summary>
        public DateTime? SonKullanimTarihi { get { return _SonKullanimTarihi; } set { _SonKullanimTarihi = value; } }

        private decimal _Envanter;
        /// <summary>
        /// IsIgnore keeps this property out of the table entirely: SqlSugar neither writes it on
        /// insert or update nor fills it on query, so its value exists only in memory.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Envanter { get { return _Envanter; } set { _Envanter = value; } }

        private DateTime _FiyatTarihi;
        [SugarColumn(IsIgnore = true)]
        public DateTime FiyatTarihi { get { return _FiyatTarihi; } set { _FiyatTarihi = value; } }

        /// <summary>
        /// Not stored, and starts at 1 so a new instance counts as a single unit until the caller
        /// sets another quantity.
        /// </summary>
        private decimal _Miktar = 1;
        [SugarColumn(IsIgnore = true)]
        public decimal Miktar { get { return _Miktar; } set { _Miktar = value; } }

        /// <summary>
        /// A reference-typed value held only in memory; because Klon copies references, a clone and
        /// its source share the same Barkodlar object.
        /// </summary>
        private Barkodlar _arananBirim;
        [SugarColumn(IsIgnore = true)]
        public Barkodlar _ArananBirim { get { return _arananBirim; } set { _arananBirim = value; } }

        /// <summary>
        /// The new modifier hides the base class's Klon instead of overriding it, so a call made
        /// through a BaseModel reference runs the base version. MemberwiseClone copies every field
        /// by value: strings and numbers become independent, but _arananBirim still points at the
        /// original's object, so changing it through one copy shows in the other.
        /// </summary>
        public new StokKart Klon()
        {
            return (StokKart)this.MemberwiseClone();
        }
    }

}
