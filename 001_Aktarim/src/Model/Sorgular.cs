namespace Aktarim.Model;

/// <summary>
/// The transfer's SQL. Target (PostgreSQL): companies and periods, by the quoted names the schema
/// generator gives the tables. Source (SQL Server, T-SQL): the login lands in no database, so
/// each company and each company year is a database of its own, named as
/// frmAktarim.SqlServerConString builds them: {CFCon} ("Server=" + company) and {CVCon}
/// ({CFCon} + "\" + the year padded to four digits); frmAktarim puts them in before running.
/// </summary>
public static class Sorgular
{
    public const string OFirmalar = "SELECT \"ID\", \"FirmaAdi\" FROM \"FirmaTanimlari\" ORDER BY \"ID\"";

    public const string ODonemler = "SELECT \"ID\", \"DonemAdi\" FROM \"DonemTanimlari\" WHERE \"FirmaID\" = @OFirma ORDER BY \"DonemAdi\"";

    public const string CFirmalar = @"SELECT SUBSTRING(name, 8, 128) AS FIRMAKODU, database_id AS FIRMANO, SUBSTRING(name, 8, 128) AS FIRMAADI
FROM sys.databases WHERE name LIKE 'Server=%' AND CHARINDEX('\', name) = 0 ORDER BY name";

    /// <summary>
    /// The years come back as numbers (0005 as 5), which SqlServerConString pads again.
    /// </summary>
    public const string CVersiyonYear = @"SELECT CAST(RIGHT(name, 4) AS INT) AS YIL, RIGHT(name, 4) AS YILADI
FROM sys.databases WHERE name LIKE 'Server=' + @CFirma + '\____' ORDER BY name DESC";

    /// <summary>
    /// The cards from the company database, the balance (debit minus credit) from the year database.
    /// </summary>
    public static string CariHesaplar() => @"SELECT C.CARIKODU AS CariKodu, C.CARIADI AS CariAdi, C.VERGIDAIRESI AS VergiDairesi, C.VERGINO AS VergiTcNo,
  C.ADRES AS Adres, C.IL AS Il, C.ILCE AS Ilce, C.TELEFON AS Telefon, C.GSM AS GSM, C.EMAIL AS Mail,
  ISNULL((SELECT SUM(H.BORC - H.ALACAK) FROM [{CVCon}].dbo.TBLCARIHAREKETLER H WHERE H.CARIKODU = C.CARIKODU), 0) AS Bakiye
FROM [{CFCon}].dbo.TBLCARILER C ORDER BY C.CARIKODU";

    public static string Stoklar() => @"SELECT STOKKODU, MALINCINSI, ISTIHBARAT, MALIYET, ALISFIYATI, ENVANTER, ALISKDVORANI, KOD1, KOD2, KOD3, KOD4, KOD5, KOD6
FROM [{CVCon}].dbo.TBLSTOKLAR ORDER BY STOKKODU";

    public static string Birimler() => @"SELECT STOKKODU, BIRIMADI, BARCODE, SATISFIYATI1, SATISFIYATI2, SATISFIYATI3, KDV, KDVDAHIL, CARPAN
FROM [{CVCon}].dbo.TBLBIRIMLER ORDER BY STOKKODU, CARPAN";
}
