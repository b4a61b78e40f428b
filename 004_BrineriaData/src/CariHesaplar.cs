/*
 * Maps current accounts and cheque/bond movements to SqlSugar tables, along with two lookup tables
 * that those movements point at. Column attributes fix each string's length, give decimals 18
 * digits with 5 after the point, and mark read-only helpers as not mapped. CekSenetHareketleri
 * works out a display status from Islem and Durum. Its Navigate properties are filled only when a
 * SqlSugar query includes them, and they match on Durum, OdemeTuru, HareketID and CariID.
 */
using SqlSugar;
using System;

namespace Brineria.Data
{
    /// <summary>
    /// Non-unique ascending index on CariAdi (the final false is isUnique), created when SqlSugar
    /// code-first builds the table.
    /// </summary>
    [SugarIndex("idx_cari_cariadi", nameof(CariAdi), OrderByType.Asc, false)]
    public class CariHesaplar : Araclar.BaseModel, IBaseModel
    {
        public CariHesaplar()
        {
        }
        /// <summary>
        /// SqlSugar only stores the ExtendedAttribute string in column metadata and enforces
        /// nothing from it. With IsNullable left at its default of false, code-first creates this
        /// column NOT NULL.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 50)]
        public string CariKodu { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 255)]
        public string CariAdi { get; set; }
        /// <summary>
        /// Uses a different ExtendedAttribute key from the IsZorunlumu columns, so code reading
        /// that metadata can treat Adi and Soyadi as their own group. The column itself accepts
        /// null.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumuTcvkn=true", Length = 50, IsNullable = true)]
        public string Adi { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumuTcvkn=true", Length = 50, IsNullable = true)]
        public string Soyadi { get; set; }
        /// <summary>
        /// The ExtendedAttribute marker is set, but the column is still nullable, so the database
        /// accepts a row without it.
        /// </summary>
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 15, IsNullable = true)]
        public string VergiTcNo { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 50, IsNullable = true)]
        public string VergiDairesi { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 500, IsNullable = true)]
        public string Adres { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 20, IsNullable = true)]
        public string Il { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 20, IsNullable = true)]
        public string Ilce { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Telefon { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string GSM { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Mail { get; set; }
        /// <summary>
        /// Stored as decimal(18,5), which leaves 13 digits before the point, so the largest value
        /// is 9999999999999.99999.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal RiskLimiti { get; set; }
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal CekLimiti { get; set; }
        [SugarColumn(ExtendedAttribute = "IsZorunlumu=true", Length = 20, IsNullable = true)]
        public string CariFirmaTipi { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod1 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod2 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod3 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod4 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod5 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod6 { get; set; }
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal IndirimOrani { get; set; }
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Komisyon { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string WebSitesi { get; set; }
        /// <summary>
        /// Has no SugarColumn, so it maps by default to a NOT NULL int column that defaults to 0 in
        /// new objects.
        /// </summary>
        public int EMukellef { get; set; }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string ProjeKodu { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string CariGrubu { get; set; }
        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizCinsi { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string SatisFiyatGrubu { get; set; }
        public int FirmaID { get; set; }
        public int FirmaOrtakCari { get; set; }
        /// <summary>
        /// Not a column, so it is 0 after every load until the caller sets it.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Bakiye { get; set; }
        /// <summary>
        /// Read-only mirror of Bakiye, also unmapped, so it never appears in inserts or updates.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Bakiye_ => Bakiye;
        /// <summary>
        /// Built fresh on each read from Adi, the o.dw text and Soyadi; C# concatenation turns a
        /// null part into an empty string.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string _YetkiliAdiSoyadi => Adi + o.dw(-994005057) + Soyadi;

        /// <summary>
        /// Shallow copy: editing a copied string or decimal property leaves the original unchanged,
        /// but any reference-type members inherited from the base class are shared.
        /// </summary>
        public CariHesaplar Klon() => (CariHesaplar)MemberwiseClone();
    }

    public class CekSenetHareketleri : Araclar.BaseModel, IBaseModel
    {
        public CekSenetHareketleri()
        {
        }
        public int FirmaID { get; set; }
        public int BankaID { get; set; }
        public int CariID { get; set; }
        public int BelgeID { get; set; }
        public int HareketID { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Islem { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string OdemeTuru { get; set; }
        [SugarColumn(Length = 55, IsNullable = true)]
        public string BankaAdi { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string CekSenetNumarasi { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string CekSenetCiroAdi { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string KesideYeri { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string HesapNumarasi { get; set; }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string CariAdi { get; set; }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }
        public DateTime Vade { get; set; }
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Tutar { get; set; }
        /// <summary>
        /// Unmapped status text chosen from two tables of o.dw codes. Durum 2, Durum 4 and every
        /// unlisted value give the same codes in both tables. Only Durum 1 and 3 depend on whether
        /// the row is TAHSILAT. For example, TAHSILAT with Durum 3 gives -994005173, any other
        /// Islem with Durum 3 gives -994005227, and Durum 0 gives -994005065 either way.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string CSDurum
        {
            get
            {
                // This is an ordinal, case-sensitive string equality, so an Islem with different
                // casing or a null Islem falls to the else branch.
                if (IslemTurleri.TAHSILAT.Ad == Islem)
                {
                    switch (Durum)
                    {
                        case 1: return o.dw(-994005147);
                        case 2: return o.dw(-994005129);
                        case 3: return o.dw(-994005173);
                        case 4: return o.dw(-994005080);
                        default: return o.dw(-994005065);
                    }
                }
                else
                {
                    switch (Durum)
                    {
                        case 1: return o.dw(-994005248);
                        case 2: return o.dw(-994005129);
                        case 3: return o.dw(-994005227);
                        case 4: return o.dw(-994005080);
                        default: return o.dw(-994005065);
                    }
                }
            }
        }

        /// <summary>
        /// What the cheque list loads with the row: its status (by Durum), its kind (by OdemeTuru),
        /// the till or bank movement of the same payment line (HareketID) and the account it is with.
        /// </summary>
        [Navigate(NavigateType.OneToOne, nameof(Durum))]
        public OdemeStatuleri OdemeStatu { get; set; }
        /// <summary>
        /// A single key name maps OdemeTuru to CekSenetTipleri's primary key Ad; both columns are
        /// 20 characters long.
        /// </summary>
        [Navigate(NavigateType.OneToOne, nameof(OdemeTuru))]
        public CekSenetTipleri CekSenetTipi { get; set; }
        [Navigate(NavigateType.OneToOne, nameof(HareketID), nameof(KasaHareketleri.HareketID))]
        public KasaHareketleri KasaHareket { get; set; }
        [Navigate(NavigateType.OneToOne, nameof(HareketID), nameof(BankaHareketleri.HareketID))]
        public BankaHareketleri BankaHareket { get; set; }
        /// <summary>
        /// Matches CariID against CariHesaplar's primary key and leaves the property null if no
        /// account has that id.
        /// </summary>
        [Navigate(NavigateType.OneToOne, nameof(CariID))]
        public CariHesaplar CariledekiYeri { get; set; }
    }

    /// <summary>
    /// A cheque/bond status; Id is the CekSenetHareketleri.Durum it names.
    /// </summary>
    public class OdemeStatuleri : IBaseModel
    {
        /// <summary>
        /// The primary key is not marked as identity, so each insert must supply an Id that equals
        /// the Durum value it names.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int Id { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Ad { get; set; }
    }

    /// <summary>
    /// A cheque/bond kind, by the payment type's name (OdemeTurleri.CEK, SENET).
    /// </summary>
    public class CekSenetTipleri : IBaseModel
    {
        /// <summary>
        /// A string primary key, so lookups from OdemeTuru are exact string matches.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, Length = 20)]
        public string Ad { get; set; }
        [SugarColumn(Length = 5, IsNullable = true)]
        public string Kodu { get; set; }
    }
}
