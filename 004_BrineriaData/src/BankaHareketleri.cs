/*
 * Defines SqlSugar entity classes whose SugarColumn attributes set column length, decimal
 * precision and nullability when tables are mapped or created. Each class derives from BaseModel
 * and implements IBaseModel. The three movement classes share one shape: ids, a date plus a
 * separate time string, Giren and Cikan amounts, currency fields and an unmapped _Bakiye. The card
 * and POS variants add their own id beside BankaID and replace BankaAdi with their own name
 * column. The two definition classes describe cards and POS terminals tied to a BankaID, and no
 * class here holds logic.
 */
using System;
using Brineria.Data.Araclar;
using SqlSugar;


namespace Brineria.Data;
/// <summary>
/// Builds an ascending index named idx_banka_bankaid on BankaID, so rows for one BankaID can be
/// read without a full table scan; the index exists only on this movement table, not on the card or
/// POS ones.
/// </summary>
[SugarIndex("idx_banka_bankaid", nameof(BankaHareketleri.BankaID), OrderByType.Asc)]
public class BankaHareketleri : BaseModel, IBaseModel
{
    public int FirmaID { get; set; }
    public int BelgeID { get; set; }
    public int HareketID { get; set; }
    public int CariID { get; set; }
    public int KullaniciID { get; set; }
    public int BankaID { get; set; }
    public DateTime Tarih { get; set; }
    [SugarColumn(Length = 10, IsNullable = true)]
    public string Saat { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Sube { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Kasa { get; set; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string CariKod { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string CariAdi { get; set; }
    /// <summary>
    /// Length 18 with 5 decimal digits leaves 13 digits before the point, so the largest value is
    /// 9999999999999.99999; Cikan below uses the same range.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Giren { get; set; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Cikan { get; set; }
    /// <summary>
    /// OldColumnName lets SqlSugar's code-first sync rename an existing FaturaNo column to
    /// FaturaNumarasi instead of adding a new one, which keeps the data in it; with Length 20 and
    /// no IsNullable the column is created NOT NULL.
    /// </summary>
    [SugarColumn(Length = 20, OldColumnName = "FaturaNo")]
    public string FaturaNumarasi { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string IslemTuru { get; set; }
    /// <summary>
    /// A new object starts as "TL" unless the caller sets another value; Length 5 caps the stored
    /// text at five characters.
    /// </summary>
    [SugarColumn(Length = 5)]
    public string DovizBirim { get; set; } = "TL";
    /// <summary>
    /// Length 10 with 5 decimal digits leaves 5 integer digits, so the rate tops out at
    /// 99999.99999; the default of 1 goes with the "TL" default above.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 10)]
    public decimal DovizKur { get; set; } = 1;
    [SugarColumn(Length = 25)]
    public string BelgeTuru { get; set; }
    [SugarColumn(Length = 55, IsNullable = true)]
    public string BankaAdi { get; set; }
    /// <summary>
    /// IsIgnore keeps this out of the table, so it is never saved or loaded and holds only whatever
    /// in-memory value code assigns.
    /// </summary>
    [SugarColumn(IsIgnore = true)]
    public decimal _Bakiye { get; set; }
}

/// <summary>
/// Same movement shape as BankaHareketleri, plus BankaKartID for the card; it has no index
/// attribute and no OldColumnName on FaturaNumarasi.
/// </summary>
public class BankaKartHareketleri : BaseModel, IBaseModel
{
    public int FirmaID { get; set; }
    public int BelgeID { get; set; }
    public int HareketID { get; set; }
    public int CariID { get; set; }
    public int KullaniciID { get; set; }
    public int BankaID { get; set; }
    public int BankaKartID { get; set; }
    public DateTime Tarih { get; set; }
    [SugarColumn(Length = 10, IsNullable = true)]
    public string Saat { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Sube { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Kasa { get; set; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string CariKod { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string CariAdi { get; set; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Giren { get; set; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Cikan { get; set; }
    [SugarColumn(Length = 20)]
    public string FaturaNumarasi { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string IslemTuru { get; set; }
    /// <summary>
    /// Unlike the bank and POS movement classes, this currency column allows NULL, so rows written
    /// without a value can come back null despite the "TL" default.
    /// </summary>
    [SugarColumn(Length = 5, IsNullable = true)]
    public string DovizBirim { get; set; } = "TL";
    [SugarColumn(DecimalDigits = 5, Length = 10)]
    public decimal DovizKur { get; set; } = 1;
    [SugarColumn(Length = 25)]
    public string BelgeTuru { get; set; }
    [SugarColumn(Length = 55, IsNullable = true)]
    public string BankaKartAdi { get; set; }
    [SugarColumn(IsIgnore = true)]
    public decimal _Bakiye { get; set; }
}

/// <summary>
/// Card definition linked to a bank through BankaID, with BankaAdi also stored as text beside the
/// id.
/// </summary>
public class BankaKartTanimlari : BaseModel, IBaseModel
{
    public int FirmaID { get; set; }
    [SugarColumn(Length = 55)]
    public string BankaAdi { get; set; }
    public int BankaID { get; set; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string KartTanimi { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string KartNo { get; set; }
    /// <summary>
    /// Uses the same 18,5 precision as the movement amounts.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal KartLimit { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string KartTuru { get; set; }
    /// <summary>
    /// Day values are kept as text of at most three characters, not as numbers; HesapKesimGunu
    /// follows the same rule.
    /// </summary>
    [SugarColumn(Length = 3, IsNullable = true)]
    public string SonOdemeGunu { get; set; }
    [SugarColumn(Length = 3, IsNullable = true)]
    public string HesapKesimGunu { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get; set; }
    [SugarColumn(Length = 100, IsNullable = true)]
    public string KartSahibi { get; set; }
}

/// <summary>
/// POS movement row: the shared movement shape plus BankaPosID.
/// </summary>
public class BankaPosHareketleri : BaseModel, IBaseModel
{
    public int FirmaID { get; set; }
    public int BelgeID { get; set; }
    public int HareketID { get; set; }
    public int CariID { get; set; }
    public int KullaniciID { get; set; }
    public int BankaID { get; set; }
    public int BankaPosID { get; set; }
    public DateTime Tarih { get; set; }
    [SugarColumn(Length = 10, IsNullable = true)]
    public string Saat { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Sube { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Kasa { get; set; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string CariKod { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string CariAdi { get; set; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Giren { get; set; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Cikan { get; set; }
    [SugarColumn(Length = 20)]
    public string FaturaNumarasi { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string IslemTuru { get; set; }
    [SugarColumn(Length = 5)]
    public string DovizBirim { get; set; } = "TL";
    [SugarColumn(DecimalDigits = 5, Length = 10)]
    public decimal DovizKur { get; set; } = 1;
    [SugarColumn(Length = 25)]
    public string BelgeTuru { get; set; }
    /// <summary>
    /// Unlike BankaAdi and BankaKartAdi in the other movement classes, this name column has no
    /// IsNullable, so it is created NOT NULL.
    /// </summary>
    [SugarColumn(Length = 55)]
    public string BankaPosAdi { get; set; }
    [SugarColumn(IsIgnore = true)]
    public decimal _Bakiye { get; set; }
}

/// <summary>
/// POS definition linked to a bank by BankaID; PosTanim is required, while branch, description and
/// Taksit may be null.
/// </summary>
public class BankaPosTanimlari : BaseModel, IBaseModel
{
    public int FirmaID { get; set; }
    public int BankaID { get; set; }
    [SugarColumn(Length = 55)]
    public string BankaAdi { get; set; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string SubeAdi { get; set; }
    [SugarColumn(Length = 55)]
    public string PosTanim { get; set; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get; set; }
    /// <summary>
    /// The instalment value is stored as text of at most three characters, not as a number.
    /// </summary>
    [SugarColumn(Length = 3, IsNullable = true)]
    public string Taksit { get; set; }
}
