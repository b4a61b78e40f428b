/*
 * A SqlSugar-mapped record of one document header: firm, branch, account, user and warehouse IDs,
 * length-limited text fields, dates, decimal amounts, flags and an integer EDurum code. Each
 * public property reads and writes its own private backing field with no validation or side
 * effects, so every total and code is exactly what callers store. SugarColumn attributes set
 * column lengths, nullability and decimal precision. Two members carry IsIgnore and stay in memory
 * only: the _EDurum label, which is computed from EDurum, and _IadeBelgeID.
 */
using System;
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data;

public class Fatura : BaseModel, IBaseModel
{
    /// <summary>
    /// Field initializers run before this empty body, so each new instance already has DovizBirimi
    /// "TRY", DovizKuru 1 and its own ETTN.
    /// </summary>
    public Fatura()
    {
        
    }

    private int firmaid;
    private int subeid;
    private int cariid;
    private int kullaniciid;
    private int depoid;
    private string sube;
    private string kasa;
    private string aciklama;
    private string carikodu;
    private string cariadi;
    private DateTime vadetarih;
    private DateTime tarih;
    private string saat;
    private string faturanumarasi;
    /// <summary>
    /// Set here so a record whose currency is never assigned starts as "TRY" rather than null.
    /// </summary>
    private string dovizbirimi = "TRY";
    /// <summary>
    /// Starts at 1 rather than decimal's default of 0, so an unset rate is neutral when an amount
    /// is multiplied by it.
    /// </summary>
    private decimal dovizkuru = 1;
    private decimal tutar;
    private decimal indirimtutar;
    private decimal aratutar;
    private decimal kdvtutar;
    private decimal geneltoplam;
    private decimal altiskontotutar;
    private decimal altiskonto;
    private string belgeturu;
    private string iptalsebebi;
    private string faturakod1;
    private string faturakod2;
    private string faturakod3;
    private string projekodu;
    private bool yazdirildi;
    private bool acikmi;
    private string acikkullanici;
    private bool donusum;
    /// <summary>
    /// Each instance gets a different Guid string. In the default 36-character form with hyphens,
    /// it fits the 50-character ETTN column.
    /// </summary>
    private string ettn = Guid.NewGuid().ToString();
    private int edurum;
    private string efaturanumarasi;
    private int _iadebelgeid;
    
    /// <summary>
    /// Not a stored column. The label is rebuilt from EDurum on every read, so changing EDurum
    /// changes this value at once.
    /// </summary>
    [SugarColumn(IsIgnore = true)]
    public string _EDurum
    {
        get
        {
            string sonuc;

            // Known codes fall between 1000 and 1300, plus 0. Any other value falls to the default
            // branch, which appends the number straight after the word with no separator, so 1234
            // yields "BİLİNMİYOR1234".
            switch (EDurum)
            {
                case 1000:
                    sonuc = "İŞLEM YAPILMADI";
                    break;
                case 1100:
                    sonuc = "DÜZENLENDİ";
                    break;
                case 1110:
                    sonuc = "DÜZENLENDİ ONAY BEKLİYOR";
                    break;
                case 1111:
                    sonuc = "YURTDIŞIYA DÜZENLENDİ";
                    break;
                case 1120:
                    sonuc = "ONAY BEKLİYOR";
                    break;
                case 1130:
                    sonuc = "GÖNDERİLDİ";
                    break;
                case 1131:
                    sonuc = "GÖNDERİLDİ BEKLEMEDE";
                    break;
                case 1132:
                    sonuc = "GÖNDERİLDİ KUYRUKTA";
                    break;
                case 1133:
                    sonuc = "GÖNDERİLDİ ONAY BEKLİYOR";
                    break;
                case 1140:
                    sonuc = "İMZALANDI";
                    break;
                case 1141:
                    sonuc = "İMZALANDI SONRA ONAYLANDI";
                    break;
                case 1142:
                    sonuc = "İMZALANDI ONAY BEKLİYOR";
                    break;
                case 1143:
                    sonuc = "YURTDIŞIYA GÖNDERİLDİ";
                    break;
                case 1150:
                    sonuc = "ONAYLANDI";
                    break;
                case 1160:
                    sonuc = "YURTDIŞINDAN GELEN ONAYLANDI";
                    break;
                case 1161:
                    sonuc = "YURTDIŞINDAN GELEN RED EDİLDİ";
                    break;
                case 1162:
                    sonuc = "INVOIC_RESPONSE UYARI DONMUŞ";
                    break;
                case 1163:
                    sonuc = "YURTDIŞINDA DÜZENLENDİ";
                    break;
                case 1170:
                    sonuc = "İPTAL EDİLMİŞ";
                    break;
                case 1171:
                    sonuc = "KULLANICI REDDETMİŞ";
                    break;
                case 1172:
                    sonuc = "SİSTEM REDDETMİŞ";
                    break;
                case 1175:
                    sonuc = "İMZALANDI SONRA İPTAL EDİLMİŞ";
                    break;
                case 1176:
                    sonuc = "İMZALANDI SONRA RED EDİLMİŞ";
                    break;
                case 1177:
                    sonuc = "RED DONMUŞ";
                    break;
                case 1180:
                    sonuc = "TASLAK HATALI";
                    break;
                case 1181:
                    sonuc = "YURTDIŞINDA UZUN SÜREDİR TAMAMLANMAYAN";
                    break;
                case 1182:
                    sonuc = "YURTDIŞINDA İPTAL OLMUŞ";
                    break;
                case 1183:
                    sonuc = "YURTDIŞINDA RED OLMUŞ";
                    break;
                case 1190:
                    sonuc = "TASLAK SİLİNDİ";
                    break;
                case 1195:
                    sonuc = "YURTDIŞINA GÖNDERİLDİ SONA ERMİŞ";
                    break;
                case 1200:
                    sonuc = "RED EDİLDİ";
                    break;
                case 1210:
                    sonuc = "GELEN FATURA";
                    break;
                case 1215:
                    sonuc = "FATURA CEVABI";
                    break;
                case 1220:
                    sonuc = "FATURA CEVABI GÖNDERİLDİ";
                    break;
                case 1230:
                    sonuc = "YURTDIŞINA GÖNDERSİLDİ";
                    break;
                case 1300:
                    sonuc = "BELGEDE SORUN OLUŞTURULDU";
                    break;
                // 0 is int's default, so a record whose EDurum was never set shows this label
                // rather than the unknown-code text.
                case 0:
                    sonuc = "BEKLEMEDE";
                    break;
                default:
                    sonuc = $"BİLİNMİYOR{EDurum}";
                    break;
            }

            return sonuc;
        }
    }
    /// <summary>
    /// These IDs have no attribute and take SqlSugar's default mapping. Unset IDs stay 0, and
    /// nothing here checks them.
    /// </summary>
    public int FirmaID { get => firmaid; set => firmaid = value; }
    public int SubeID { get => subeid; set => subeid = value; }
    public int CariID { get => cariid; set => cariid = value; }
    public int KullaniciID { get => kullaniciid; set => kullaniciid = value; }
    public int DepoID { get => depoid; set => depoid = value; }
    /// <summary>
    /// Length caps the column size and IsNullable lets the column hold NULL. Neither is checked
    /// when the property is set, so a longer value only fails, if at all, when it is saved.
    /// </summary>
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Sube { get => sube; set => sube = value; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string Kasa { get => kasa; set => kasa = value; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string Aciklama { get => aciklama; set => aciklama = value; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string CariKodu { get => carikodu; set => carikodu = value; }
    [SugarColumn(Length = 255, IsNullable = true)]
    public string CariAdi { get => cariadi; set => cariadi = value; }
    /// <summary>
    /// Both dates are non-nullable DateTime. If never assigned they hold DateTime.MinValue, not
    /// null.
    /// </summary>
    public DateTime VadeTarih { get => vadetarih; set => vadetarih = value; }
    public DateTime Tarih { get => tarih; set => tarih = value; }
    /// <summary>
    /// The time is kept as free text of up to 10 characters, apart from Tarih, and no format is
    /// enforced here.
    /// </summary>
    [SugarColumn(Length = 10, IsNullable = true)]
    public string Saat { get => saat; set => saat = value; }
    /// <summary>
    /// Unlike most text columns, this one has no IsNullable flag.
    /// </summary>
    [SugarColumn(Length = 20)]
    public string FaturaNumarasi { get => faturanumarasi; set => faturanumarasi = value; }
    [SugarColumn(Length = 5, IsNullable = true)]
    public string DovizBirimi { get => dovizbirimi; set => dovizbirimi = value; }
    /// <summary>
    /// Length 18 with DecimalDigits 5 allows 18 digits in total, 5 of them after the point, so the
    /// largest value is 9999999999999.99999.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal DovizKuru { get => dovizkuru; set => dovizkuru = value; }
    /// <summary>
    /// Tutar, IndirimTutar, AraTutar, KDVTutar and GenelToplam are independent stored values.
    /// Nothing in this class derives one from another, so callers must keep them consistent.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal Tutar { get => tutar; set => tutar = value; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal IndirimTutar { get => indirimtutar; set => indirimtutar = value; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal AraTutar { get => aratutar; set => aratutar = value; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal KDVTutar { get => kdvtutar; set => kdvtutar = value; }
    [SugarColumn(DecimalDigits = 5, Length = 18)]
    public decimal GenelToplam { get => geneltoplam; set => geneltoplam = value; }
    /// <summary>
    /// The column may be NULL, but the property is a plain decimal that defaults to 0 and cannot
    /// itself hold null.
    /// </summary>
    [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
    public decimal AltIskontoTutar { get => altiskontotutar; set => altiskontotutar = value; }
    [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
    public decimal AltIskonto { get => altiskonto; set => altiskonto = value; }
    /// <summary>
    /// BelgeTuru has no IsNullable flag.
    /// </summary>
    [SugarColumn(Length = 25)]
    public string BelgeTuru { get => belgeturu; set => belgeturu = value; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string IptalSebebi { get => iptalsebebi; set => iptalsebebi = value; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string FaturaKod1 { get => faturakod1; set => faturakod1 = value; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string FaturaKod2 { get => faturakod2; set => faturakod2 = value; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string FaturaKod3 { get => faturakod3; set => faturakod3 = value; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string ProjeKodu { get => projekodu; set => projekodu = value; }
    /// <summary>
    /// Plain flags with no attributes, all false on a new instance.
    /// </summary>
    public bool Yazdirildi { get => yazdirildi; set => yazdirildi = value; }
    public bool AcikMi { get => acikmi; set => acikmi = value; }
    [SugarColumn(Length = 30, IsNullable = true)]
    public string AcikKullanici { get => acikkullanici; set => acikkullanici = value; }
    public bool Donusum { get => donusum; set => donusum = value; }
    [SugarColumn(Length = 50, IsNullable = true)]
    public string ETTN { get => ettn; set => ettn = value; }
    /// <summary>
    /// The stored numeric status that _EDurum turns into its display label.
    /// </summary>
    public int EDurum { get => edurum; set => edurum = value; }
    [SugarColumn(Length = 20, IsNullable = true)]
    public string EFaturaNumarasi { get => efaturanumarasi; set => efaturanumarasi = value; }
    /// <summary>
    /// Kept in memory only and never written to or read from a column.
    /// </summary>
    [SugarColumn(IsIgnore = true)]
    public int _IadeBelgeID { get => _iadebelgeid; set => _iadebelgeid = value; }
}
