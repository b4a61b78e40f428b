// Stand-in for the Hugin T300 fiscal register behind 006's IConnection (TcpBaglanti): a TCP server on
// 127.0.0.1 at the port given as the first argument. One request a line, fields split by tabs
// (BAGLAN sicilNo | FISBASLAT | FATURABASLAT | URUN aciklama departman fiyat miktar agirlik |
// ODEME Nakit/KrediKarti tutar taksit | FATURASONLANDIR tip tcVknNo belgeNo | FISIPTAL | ZRAPOR | XRAPOR),
// numbers in invariant culture; the answer is "OK" or "HATA<tab>detail". The receipt is kept by Kasa
// (the Inpos helper stand-in's), which writes every finished receipt to Fisler\ beside this program.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Inpos;

static class Program
{
    private static readonly Kasa kasa = new(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fisler"));

    private static void Main(string[] args)
    {
        var port = int.Parse(args[0]);
        var dinleyici = new TcpListener(IPAddress.Loopback, port);
        dinleyici.Start();
        Console.WriteLine("Hugin T300 stand-in 127.0.0.1:" + port);
        while (true)
        {
            var istemci = dinleyici.AcceptTcpClient();
            new Thread(() => Hizmet(istemci, (ushort)port)) { IsBackground = true }.Start();
        }
    }

    private static void Hizmet(TcpClient istemci, ushort port)
    {
        using (istemci)
        {
            try
            {
                var okuyucu = new StreamReader(istemci.GetStream());
                var yazici = new StreamWriter(istemci.GetStream()) { AutoFlush = true };
                string satir;
                while ((satir = okuyucu.ReadLine()) != null)
                {
                    var a = satir.Split('\t');
                    InposExtError e;
                    lock (kasa) e = Isle(a, port);
                    yazici.WriteLine(e == InposExtError.Inpos_Ok ? "OK" : $"HATA\t{e} {kasa.Detay}");
                }
            }
            catch (IOException) { }
        }
    }

    private static double Sayi(string s) => double.Parse(s, CultureInfo.InvariantCulture);

    private static InposExtError Isle(string[] a, ushort port) => a[0] switch
    {
        "BAGLAN" => kasa.Baglan(a[1], "127.0.0.1", port, 5000),
        "FISBASLAT" => kasa.Baslat(false),
        "FATURABASLAT" => kasa.Baslat(true),
        "URUN" => kasa.UrunEkle(a[1], Sayi(a[3]), Sayi(a[4]), a[5] == "1" ? "KG" : "ADET", int.Parse(a[2]), 0, 0),
        "ODEME" => kasa.OdemeEkle(a[1] == "Nakit" ? 0 : 1, decimal.Parse(a[2], CultureInfo.InvariantCulture), int.Parse(a[3]), a[1] == "KrediKarti"),
        "FATURASONLANDIR" => kasa.FaturaSonlandir(int.Parse(a[1]), a[2], a[3]),
        "FISIPTAL" => kasa.Iptal(),
        "ZRAPOR" => kasa.Rapor(true),
        "XRAPOR" => kasa.Rapor(false),
        _ => InposExtError.Inpos_OperationNotSupport
    };
}
