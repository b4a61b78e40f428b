// Stand-in for the InposExt helper program (InposExt\OtomaplarInterop.exe) that 006's InposExtClient
// starts: it serves the named pipe InposExtPipe, one JSON request line
// {"Command":…,"Payload":"<JSON text>"} and one reply line {"Durum":…,"HataDetay":…} at a time, and
// keeps the register's receipt in Kasa, which writes every finished receipt to Fisler\ beside it.
// A helper that finds the pipe already served ends at once; one ends 10 s after its last client left.
using System.IO.Pipes;
using Inpos;
using Newtonsoft.Json.Linq;

static class Program
{
    private const string Boru = "InposExtPipe";
    private static readonly Kasa kasa = new(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fisler"));
    private static int acik;
    private static DateTime son = DateTime.Now;

    private static void Main()
    {
        try
        {
            using var dene = new NamedPipeClientStream(".", Boru);
            dene.Connect(300);
            return;
        }
        catch { }
        new Thread(() =>
        {
            while (acik > 0 || DateTime.Now - son < TimeSpan.FromSeconds(10)) Thread.Sleep(500);
            Environment.Exit(0);
        }) { IsBackground = true }.Start();
        while (true)
        {
            var boru = new NamedPipeServerStream(Boru, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances,
                PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            boru.WaitForConnection();
            Interlocked.Increment(ref acik);
            new Thread(() => Hizmet(boru)).Start();
        }
    }

    private static void Hizmet(NamedPipeServerStream boru)
    {
        try
        {
            var okuyucu = new StreamReader(boru);
            var yazici = new StreamWriter(boru) { AutoFlush = true };
            string satir;
            while ((satir = okuyucu.ReadLine()) != null)
            {
                var istek = JObject.Parse(satir);
                var yuk = (string)istek["Payload"];
                JObject cevap;
                lock (kasa) cevap = Isle((string)istek["Command"], yuk == null ? null : JToken.Parse(yuk));
                yazici.WriteLine(cevap.ToString(Newtonsoft.Json.Formatting.None));
            }
        }
        catch (IOException) { }
        finally
        {
            boru.Dispose();
            son = DateTime.Now;
            Interlocked.Decrement(ref acik);
        }
    }

    private static JObject Isle(string komut, JToken p)
    {
        var e = komut switch
        {
            "PortState" => kasa.Bagli ? InposExtError.Inpos_Ok : InposExtError.Inpos_ConnectionFailed,
            "KasiyerGiris" => kasa.Kasiyer(true),
            "KasiyerCikis" => kasa.Kasiyer(false),
            "SeriPort" => kasa.Baglan((string)p["CihazSicilNo"], (string)p["TcpIp"], (ushort)p["Port"], (uint)p["Timeout"]),
            "KapatSeriPort" => kasa.BaglantiKapat(),
            "FisBaslat" => kasa.Baslat(false),
            "FaturaBaslat" => kasa.Baslat(true),
            "FisIptal" => kasa.Iptal(),
            "UrunEkle" => Sirayla(p, u => kasa.UrunEkle((string)u["Aciklama"] ?? (string)u["MalHizmetAdi"], (double)u["Fiyat"],
                (double)u["Miktar"], (string)u["Birim"], (int)u["DepartmanNo"], (int)u["IndirimOrani"], (double)u["IndirimTutari"])),
            "OdemeEkle" => Sirayla(p, o => kasa.OdemeEkle((int)o["OdemeTipi"], (decimal)o["Tutar"], (int)o["Taksit"], (int)o["OdemeTipi"] == 0)),
            "FaturaSonlandir" => kasa.FaturaSonlandir((int)p["FaturaTip"], (string)p["TcVknNo"], (string)p["BelgeNo"]),
            "ZRapor" => kasa.Rapor(true),
            "XRapor" => kasa.Rapor(false),
            _ => InposExtError.Inpos_OperationNotSupport
        };
        return new JObject
        {
            ["Durum"] = e == InposExtError.Inpos_Ok,
            ["HataDetay"] = e == InposExtError.Inpos_Ok ? null : $"{e} {kasa.Detay}",
            ["ExtError"] = (int)e,
            ["EcrState"] = (int)kasa.Durum
        };
    }

    /// <summary>
    /// Runs the step for each element of the list, stopping at the first refusal.
    /// </summary>
    private static InposExtError Sirayla(JToken liste, Func<JToken, InposExtError> adim)
    {
        foreach (var x in liste)
        {
            var e = adim(x);
            if (e != InposExtError.Inpos_Ok) return e;
        }
        return InposExtError.Inpos_Ok;
    }
}
