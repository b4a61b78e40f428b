using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Brineria;
using NPOI.SS.UserModel;
using SqlSugar;

/// <summary>
/// The order import: reads the first sheet of an Excel file, or of a spreadsheet link fetched as
/// xlsx, and writes its rows as received orders into the PostgreSQL database whose settings it is
/// given. The first row names the columns: SiparisNo, Tarih, CariKodu, CariAdi, StokKodu, StokAdi,
/// Miktar, Fiyat, KDV. The rows of one SiparisNo make one order; a number already there is skipped.
/// </summary>
public sealed class ProcessRunner
{
    private readonly Action<string> mesajGoster;

    public ProcessRunner(Action<string> mesajGoster)
    {
        this.mesajGoster = mesajGoster;
    }

    /// <summary>
    /// The sheet's link (…/d/&lt;id&gt;/edit…) gives its export address, …/d/&lt;id&gt;/export?format=xlsx.
    /// </summary>
    public async Task GetAllBySheetDataAsync(string server, string port, string username, string password, string database, string link)
    {
        int son = link.IndexOf("/edit", StringComparison.Ordinal);
        var adres = (son < 0 ? link.TrimEnd('/') : link.Substring(0, son)) + "/export?format=xlsx";
        using var http = new HttpClient();
        var veri = await http.GetByteArrayAsync(adres);
        await Aktar(server, port, username, password, database, new MemoryStream(veri));
    }

    public Task GetAllByFileDataAsync(string server, string port, string username, string password, string database, string filePath)
        => Aktar(server, port, username, password, database, File.OpenRead(filePath));

    private async Task Aktar(string server, string port, string username, string password, string database, Stream akis)
    {
        var genel = GenelFormBase.Genel;
        var (yeni, eski) = await Task.Run(() =>
        {
            List<Dictionary<string, object>> satirlar;
            using (akis)
                satirlar = Satirlar(WorkbookFactory.Create(akis).GetSheetAt(0));
            var db = new SqlBaglantilari().Varsayilan($"Server={server};Database={database};Username={username};Port={port};Password={password};");
            int y = 0, e = 0;
            foreach (var siparis in satirlar.GroupBy(s => Convert.ToString(s["SiparisNo"])))
            {
                if (db.Queryable<SiparisTeklif>().Count(x => x.FaturaNumarasi == siparis.Key && x.BelgeTuru == TanimTurleri.ALINAN_SIPARIS.Ad) > 0)
                    e++;
                else
                {
                    Yaz(db, genel, siparis.Key, siparis.ToList());
                    y++;
                }
            }
            return (y, e);
        });
        mesajGoster($"{yeni} sipariş aktarıldı, {eski} sipariş zaten vardı.");
    }

    /// <summary>
    /// The sheet's rows under the names of its first row; numbers and dates as such, the rest as text.
    /// </summary>
    private static List<Dictionary<string, object>> Satirlar(ISheet sayfa)
    {
        var basliklar = sayfa.GetRow(sayfa.FirstRowNum).Cells.ToDictionary(c => c.ColumnIndex, c => c.ToString().Trim());
        var satirlar = new List<Dictionary<string, object>>();
        for (int i = sayfa.FirstRowNum + 1; i <= sayfa.LastRowNum; i++)
        {
            var satir = sayfa.GetRow(i);
            if (satir == null || satir.Cells.All(c => c.CellType == CellType.Blank))
                continue;
            satirlar.Add(basliklar.ToDictionary(b => b.Value, b => satir.GetCell(b.Key) is ICell c
                ? c.CellType == CellType.Numeric ? (DateUtil.IsCellDateFormatted(c) ? c.DateCellValue : (object)c.NumericCellValue) : c.ToString().Trim()
                : null));
        }
        return satirlar;
    }

    private static decimal Sayi(object deger) => Convert.ToDecimal(deger, CultureInfo.InvariantCulture);

    /// <summary>
    /// One order with its lines, in one transaction; the account and the stock cards are found by code.
    /// </summary>
    private static void Yaz(SqlSugarClient db, GenelBilgi genel, string numara, List<Dictionary<string, object>> satirlar)
    {
        var tur = TanimTurleri.ALINAN_SIPARIS;
        var ilk = satirlar[0];
        var tarih = ilk["Tarih"] is DateTime t ? t : DateTime.Parse(Convert.ToString(ilk["Tarih"]), CultureInfo.GetCultureInfo("tr-TR"));
        var cariKodu = Convert.ToString(ilk["CariKodu"]);
        var siparis = new SiparisTeklif
        {
            BelgeTuru = tur.Ad,
            Durum = 1,
            FaturaNumarasi = numara,
            Tarih = tarih,
            VadeTarih = tarih,
            Saat = tarih.ToString("HH:mm"),
            CariKodu = cariKodu,
            CariAdi = Convert.ToString(ilk["CariAdi"]),
            CariID = db.Queryable<CariHesaplar>().First(x => x.CariKodu == cariKodu)?.ID ?? 0,
            FirmaID = genel.Firma.ID,
            SubeID = genel.Sube.ID,
            KullaniciID = genel.Kullanici.ID,
            DepoID = genel.Depo.ID,
            Sube = genel.Sube.SubeAdi,
            Kasa = genel.Kasa.KasaTanimi
        };
        var hareketler = satirlar.Select(s =>
        {
            var stokKodu = Convert.ToString(s["StokKodu"]);
            var h = new SiparisTeklifHareketleri
            {
                FaturaNumarasi = numara, BelgeTuru = tur.Ad, SatisSekli = tur.Kategori, Tarih = tarih, Saat = siparis.Saat, VadeTarihi = tarih,
                FirmaID = siparis.FirmaID, SubeID = siparis.SubeID, DepoID = siparis.DepoID, KullaniciID = siparis.KullaniciID,
                CariID = siparis.CariID, CariKodu = siparis.CariKodu, CariAdi = siparis.CariAdi,
                StokID = db.Queryable<StokKartlari>().First(x => x.StokKodu == stokKodu)?.ID ?? 0, StokKodu = stokKodu, StokAdi = Convert.ToString(s["StokAdi"]),
                ParaBirimi = "TL", DovizKuru = decimal.One, Durum = 1
            };
            h._KDV = Sayi(s["KDV"]);
            h._BirimFiyat = Sayi(s["Fiyat"]);
            h._Miktar = Sayi(s["Miktar"]);
            return h;
        }).ToList();
        siparis.AraTutar = hareketler.Sum(h => h.ToplamHaric);
        siparis.KDVTutar = hareketler.Sum(h => h.KDVTutari);
        siparis.GenelToplam = hareketler.Sum(h => h.ToplamDahil);
        db.BeginTran();
        try
        {
            siparis.ID = db.Insertable(siparis).ExecuteReturnIdentity();
            foreach (var h in hareketler)
            {
                h.BelgeID = siparis.ID;
                db.Insertable(h).ExecuteCommand();
            }
            db.CommitTran();
        }
        catch
        {
            db.RollbackTran();
            throw;
        }
    }
}
