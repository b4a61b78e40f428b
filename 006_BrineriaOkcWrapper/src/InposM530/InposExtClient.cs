using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Text.Json;
using Brineria.OkcWrapper.InposM530;
using Inpos_Model;
using System.Collections.Generic;
using System.Threading;

namespace Brineria.OkcWrapper.InposM530
{
    /// <summary>
    /// InposExt.exe ile Named Pipe üzerinden haberleşen client wrapper'ı.
    /// ÖKC komutlarını client-server mimari ile gerçekleştirir.
    /// </summary>
    public class InposExtClient : IDisposable
    {
        /// <summary>
        /// Set only when this instance started the helper; if a helper process was already running
        /// it stays null, so Durdur will not stop a helper someone else started.
        /// </summary>
        private Process? _inpos;
        private NamedPipeClientStream? _client;
        private StreamReader? _reader;
        private StreamWriter? _writer;
        // Eşzamanlı erişimi önlemek için lock nesnesi
        private readonly object _lock = new();

        /// <summary>
        /// InposExtClient sınıfını oluşturur.
        /// </summary>
        public InposExtClient() { }

        // JSON serileştirme ayarları
        private static readonly JsonSerializerOptions _Options = new() { PropertyNameCaseInsensitive = true };

        /// <summary>
        /// InposExt.exe'i başlatır ve Pipe server'a bağlanır.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="TimeoutException"></exception>
        public void Baslat()
        {
            // A running helper is found by process name, so a second client reuses the existing
            // helper and its pipe server instead of starting another.
            if (Process.GetProcessesByName("OtomaplarInterop").Length == 0)
            {
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InposExt", "OtomaplarInterop.exe");
                if (!File.Exists(path))
                    throw new FileNotFoundException("InposExt.exe bulunamadı: " + path);

                // Process.Start returns without waiting for the helper to open its pipe; the retry
                // loop below covers that start-up delay.
                _inpos = Process.Start(new ProcessStartInfo
                {
                    FileName = path,
                    UseShellExecute = false,
                    CreateNoWindow = false
                });
            }

            _client?.Dispose();
            _client = new NamedPipeClientStream(".", "InposExtPipe", PipeDirection.InOut, PipeOptions.Asynchronous);

            // Up to 20 attempts, each with up to 1000 ms to connect plus a 300 ms pause, so the
            // wait ends after about 26 seconds at most before the TimeoutException.
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    _client.Connect(1000);
                    _reader = new StreamReader(_client);
                    _writer = new StreamWriter(_client) { AutoFlush = true };
                    // PortState komutu ile pipe bağlantısı test edilir
                    var req = new PipeRequest { Command = "PortState" };
                    // A PortState round trip proves the server reads and answers, not only that
                    // the pipe opened; any non-null reply line counts as success.
                    _writer.WriteLine(JsonSerializer.Serialize(req));
                    var line = _reader.ReadLine();
                    if (line != null)
                    {

                        Console.WriteLine("Bağlantı başarılı.");
                        return;
                    }
                }
                catch
                {
                    // A pipe stream that failed to connect is not reused; it is disposed and a
                    // fresh one is created for the next attempt.
                    _client.Dispose();
                    _client = new NamedPipeClientStream(".", "InposExtPipe", PipeDirection.InOut, PipeOptions.Asynchronous);
                }
                Thread.Sleep(300);
                Console.WriteLine($"Bağlantı tekrar deneniyor...{i + 1}");
            }

            throw new TimeoutException("❌ 20 denemede bağlantı sağlanamadı.");
        }

        /// <summary>
        /// InposExt.exe sürecini sonlandırır.
        /// </summary>
        public void Durdur()
        {
            try { _inpos?.Kill(); } catch { }
            _inpos?.Dispose();
            _inpos = null;
        }


        /// <summary>
        /// Pipe server'a komut gönderir ve cevabı döndürür.
        /// </summary>
        /// <param name="cmd">Gönderilecek komut</param>
        /// <param name="payload">Payload nesnesi</param>
        /// <returns></returns>
        private OkcSonucDto Gonder(string cmd, object? payload)
        {
            // The protocol is one request line followed by one reply line, so the lock keeps the
            // write/read pairs of different callers from interleaving.
            lock (_lock)
            {
                try
                {
                    if (_writer == null || _reader == null || !_client.IsConnected)
                        return new OkcSonucDto { Durum = false, HataDetay = "Pipe bağlantısı yok" };

                    var req = new PipeRequest
                    {
                        Command = cmd,
                        Payload = payload != null ? JsonSerializer.Serialize(payload) : null
                    };

                    _writer.WriteLine(JsonSerializer.Serialize(req));
                    // A null line means the server closed the pipe; it is reported as a failure
                    // result instead of an exception.
                    var line = _reader.ReadLine();
                    if (line == null)
                        return new OkcSonucDto { Durum = false, HataDetay = "InposExt cevap vermedi" };

                    var sonuc = JsonSerializer.Deserialize<OkcSonucDto>(line, _Options);
                    if (sonuc == null)
                    {
                        sonuc = new OkcSonucDto();
                        sonuc.Durum = false;
                        sonuc.HataDetay = "Cevap parse edilemedi";
                    }
                    return sonuc;
                }
                catch (Exception ex)
                {
                    // Every pipe or parse exception is turned into Durum = false, so callers only
                    // ever see failures through the result object.
                    return new OkcSonucDto { Durum = false, HataDetay = "Pipe hata: " + ex.Message };
                }
            }
        }

        // Aşağıdaki metodlar InposExt ile iletişim kurar
        public OkcSonucDto KasaDurum() => Gonder("PortState", null);
        public OkcSonucDto KasiyerGiris() => Gonder("KasiyerGiris", null);
        public OkcSonucDto KasiyerCikis() => Gonder("KasiyerCikis", null);
        public OkcSonucDto FisBaslat() => Gonder("FisBaslat", null);
        public OkcSonucDto FisIptal() => Gonder("FisIptal", null);
        public OkcSonucDto FaturaBaslat() => Gonder("FaturaBaslat", null);
        /// <summary>
        /// Tahsilatı başlatır: ürünsüz bir fatura açılır, FaturaSonlandir ile kapanır.
        /// </summary>
        public OkcSonucDto TahsilatBaslat() => FaturaBaslat();
        public OkcSonucDto ZRapor() => Gonder("ZRapor", null);
        public OkcSonucDto XRapor() => Gonder("XRapor", null);
        /// <summary>
        /// Bağlantıyı kapatır.
        /// </summary>
        /// <returns></returns>
        public OkcSonucDto BaglantiKapat() => Gonder("KapatSeriPort", null);
        /// <summary>
        /// ÖKC cihazına bağlantı kurar.
        /// </summary>
        /// <param name="cihazSicilNo">Cihaz sicil numarası</param>
        /// <param name="tcpIp">TCP/IP adresi</param>
        /// <param name="port">Port numarası</param>
        /// <param name="timeout">Zaman aşımı</param>
        /// <returns></returns>
        public OkcSonucDto Baglanti(string cihazSicilNo, string tcpIp, int port, uint timeout)
            => Gonder("SeriPort", new BaglantiDto
            {
                ApplicationNo = 1,
                CihazSicilNo = cihazSicilNo,
                TcpIp = tcpIp,
                Port = (ushort)port,
                Timeout = timeout
            });
        /// <summary>
        /// Ürün listesi ekler.
        /// </summary>
        /// <param name="urunler">Ürün listesi</param>
        /// <returns></returns>
        public OkcSonucDto UrunEkle(List<UrunDto> urunler) => Gonder("UrunEkle", urunler);
        /// <summary>
        /// Ödeme listesi ekler.
        /// </summary>
        /// <param name="odemeler"> Ödemeler listesi</param>
        /// <returns></returns>
        public OkcSonucDto OdemeEkle(List<OdemeDto> odemeler) => Gonder("OdemeEkle", odemeler);
        /// <summary>
        /// Fatura sonlandırır.
        /// </summary>
        /// <param name="faturaTip"></param>
        /// <param name="tcVknNo"></param>
        /// <param name="belgeNo"></param>
        /// <returns></returns>
        public OkcSonucDto FaturaSonlandir(int faturaTip, string tcVknNo, string belgeNo)
            => Gonder("FaturaSonlandir", new FaturaSonlandirDto
            {
                FaturaTip = faturaTip,
                TcVknNo = tcVknNo,
                BelgeNo = belgeNo
            });

        /// <summary>
        /// Pipe kapatılır ve InposExt süreci sonlandırılır.
        /// </summary>
        public void Dispose()
        {
            // The pipe is closed before the helper is stopped, so the helper sees the client
            // disconnect before it is killed.
            _client?.Dispose();
            Durdur();
        }
    }
}
