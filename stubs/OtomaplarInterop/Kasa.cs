// Stand-in for a fiscal register's receipt keeping, shared by the device stand-ins (the InposExt helper
// here and stubs/HuginT300): the register of stubs/Inpos (InposEcr) holds the connection and the open
// receipt. A receipt opened as a sale closes when its payments cover its total; one opened as an
// invoice (a collection when it has no items) only by its closing. Each closed or cancelled receipt and
// each X/Z report is written as a JSON file, numbered in order, to the folder given.
using Inpos;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using static Inpos.InposExtError;
using static Inpos.InposExtErrorDetail;

public sealed class Kasa
{
    private static readonly JsonSerializer Yazici = JsonSerializer.Create(new JsonSerializerSettings { Converters = { new StringEnumConverter() } });
    private readonly string klasor;
    private readonly InposEcr ecr = new();
    /// <summary>
    /// Receipts closed since the last Z report.
    /// </summary>
    private readonly List<InposSlip> gunluk = new();
    private bool fatura, kasiyer;

    public Kasa(string klasor) => Directory.CreateDirectory(this.klasor = klasor);

    /// <summary>
    /// Detail of the last answer.
    /// </summary>
    public InposExtErrorDetail Detay { get; private set; }
    public bool Bagli => ecr.Connected;
    public InposEcrState Durum => ecr.EcrState;
    private bool Acik => ecr.EcrState == InposEcrState.Inpos_Ecr_SlipRunning;

    public InposExtError Baglan(string sicilNo, string ip, ushort port, uint timeout) =>
        Sonuc(ecr.Connect(1, sicilNo, ip, port, timeout));

    /// <summary>
    /// A connect with no address drops the connection; an open receipt stays open.
    /// </summary>
    public InposExtError BaglantiKapat()
    {
        ecr.Connect(1, null, null, 0, 0);
        return Red(Inpos_Ok, Inpos_Ext_Error_Noerror);
    }

    public InposExtError Kasiyer(bool giris)
    {
        if (kasiyer == giris) return Red(giris ? Inpos_UserAlreadyExist : Inpos_UserNotExist, Inpos_Ext_Error_Noerror);
        kasiyer = giris;
        return Red(Inpos_Ok, Inpos_Ext_Error_Noerror);
    }

    public InposExtError Baslat(bool fatura)
    {
        var e = Sonuc(ecr.StartSlip());
        if (e == Inpos_Ok) this.fatura = fatura;
        return e;
    }

    public InposExtError UrunEkle(string ad, double fiyat, double miktar, string birim, int departman,
        int indirimOrani, double indirimTutari)
    {
        var b = (birim ?? "").ToUpperInvariant();
        var unit = b == "M3" ? Unit.M3 : b.StartsWith("K") ? Unit.KG : Unit.ADET;
        return Sonuc(ecr.AddItem(ad, fiyat, miktar, unit, departman, indirimOrani, indirimTutari));
    }

    /// <summary>
    /// A card pays at most what is left of a sale; cash may pay more (change is given).
    /// </summary>
    public InposExtError OdemeEkle(int tip, decimal tutar, int taksit, bool kart)
    {
        var fis = ecr.Slip;
        if (Acik && kart && fis.Items.Count > 0 && fis.Paid + tutar > fis.Total)
            return Red(Inpos_RequestFailed, Inpos_Ext_Error_PaidTooMutch);
        var e = Sonuc(ecr.AddPayment(tip, tutar, taksit));
        if (e == Inpos_Ok && !fatura && fis.Items.Count > 0 && fis.Paid >= fis.Total)
        {
            ecr.CloseSlip();
            Kaydet("Fis");
        }
        return e;
    }

    /// <summary>
    /// Closes an invoice or collection once it is paid; a sale receipt is not closed this way.
    /// </summary>
    public InposExtError FaturaSonlandir(int tip, string tcVknNo, string belgeNo)
    {
        if (Acik && !fatura) return Red(Inpos_InvalidOperMode, Inpos_Ext_Error_NotAvailable);
        var e = Sonuc(ecr.CloseSlip(tip, tcVknNo, belgeNo));
        if (e == Inpos_Ok) Kaydet(ecr.Slip.Items.Count > 0 ? "Fatura" : "Tahsilat");
        return e;
    }

    public InposExtError Iptal()
    {
        var e = Sonuc(ecr.CancelSlip());
        if (e == Inpos_Ok) Kaydet("Iptal");
        return e;
    }

    /// <summary>
    /// X and Z reports sum the receipts closed since the last Z; a Z starts a new day.
    /// </summary>
    public InposExtError Rapor(bool z)
    {
        if (!ecr.Connected) return Red(Inpos_ConnectionFailed, Inpos_Ext_Error_Noerror);
        if (Acik) return Red(Inpos_EcrSlipRunning, Inpos_Ext_Error_YKSlipOpen);
        Yaz(z ? "ZRapor" : "XRapor", new
        {
            FisSayisi = gunluk.Count,
            Toplam = gunluk.Sum(f => f.Total),
            Odemeler = gunluk.SelectMany(f => f.Payments).GroupBy(p => p.Type)
                .Select(g => new { Tip = g.Key, Tutar = g.Sum(p => p.Amount) })
        });
        if (z) gunluk.Clear();
        return Red(Inpos_Ok, Inpos_Ext_Error_Noerror);
    }

    private InposExtError Sonuc(InposExtError e) => Red(e, ecr.ErrorDetail);

    private InposExtError Red(InposExtError e, InposExtErrorDetail detay)
    {
        Detay = detay;
        return e;
    }

    private void Kaydet(string tur)
    {
        if (tur != "Iptal") gunluk.Add(ecr.Slip);
        Yaz(tur, new { ecr.CihazSicilNo, Kasiyer = kasiyer, Fis = ecr.Slip });
    }

    private void Yaz(string tur, object icerik)
    {
        var no = Directory.GetFiles(klasor, "*.json").Length + 1;
        var kayit = new JObject { ["No"] = no, ["Tur"] = tur, ["Tarih"] = DateTime.Now };
        kayit.Merge(JObject.FromObject(icerik, Yazici));
        File.WriteAllText(Path.Combine(klasor, $"{no:D5}-{tur}.json"), kayit.ToString());
    }
}
