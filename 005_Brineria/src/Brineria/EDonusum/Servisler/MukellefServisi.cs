using System.IO.Compression;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

using Newtonsoft.Json;

using Brineria.Data;
using Brineria.EDonusum.Modeller;

using RestSharp;

namespace Brineria.EDonusum.Servisler;

public partial class MukellefServisi
{
    RestClient restClient;
    private readonly RestApiClient apiAnahtari;
    private Action<MukellefIndirmeIlerlemesi> ilerlemeGuncellendi;
    private Action<List<EDonusumMukellefler>> mukellefKaydetFunc;
    private Action<List<EDonusumAlias>> aliasKaydetFunc;

    /// <summary>
    /// Without a key, no REST client is created, so the request methods would fail. The file
    /// downloads do not need it.
    /// </summary>
    internal MukellefServisi(RestApiClient apiAnahtari = null)
    {
        this.apiAnahtari = apiAnahtari;
        if (apiAnahtari != null)
        {
            this.restClient = new RestClient(Url.Ana);
        }
    }


    public event Action<MukellefIndirmeIlerlemesi> IlerlemeGuncellendi
    {
        add { ilerlemeGuncellendi += value; }
        remove { ilerlemeGuncellendi -= value; }
    }

    /// <summary>
    /// Değişen mükellef listesini getirir
    /// </summary>
    /// <param name="baslangicTarihi"></param>
    /// <param name="veritabaniGuncelle"></param>
    public void DegisenMukellefleriGuncelle(DateTime baslangicTarihi, Action<List<DegisenMukellef>> veritabaniGuncelle)
    {
        // Batch işleme ile bellek kullanımını optimize et
        DegisenMukellefleriGetir(baslangicTarihi, veritabaniGuncelle, 500);
    }

    /// <summary>
    /// Tüm mükellef listesini getirir
    /// </summary>
    /// <param name="dosyaAdi"></param>
    /// <param name="batchSize"></param>
    public void TumMukellefleriGetir(string dosyaAdi, int batchSize = 2000)
    {
        if (string.IsNullOrWhiteSpace(dosyaAdi))
            throw new ArgumentException("Dosya adı boş olamaz", nameof(dosyaAdi));

        // Only the two known file names are handled. Anything else shows a message and returns
        // without throwing.
        switch (dosyaAdi)
        {
            case DosyaAdlari.MukellefList:
                TumMukellefleriGetirOptimize(batchSize);
                break;
            case DosyaAdlari.AliasList:
                TumAliasleriGetirOptimize(batchSize);
                break;
            default:
                XtraMessageBox.Show($"Bilinmeyen dosya adı: {dosyaAdi}");                
                break;
        }
    }

    /// <summary>
    /// Memory-optimized mükellef getirme
    /// </summary>
    /// <param name="batchSize"></param>
    private void TumMukellefleriGetirOptimize(int batchSize)
    {
        // Checked before downloading so no network or disk work is done without somewhere to store
        // the results.
        if(MukellefKaydetFunc == null)
        {
            XtraMessageBox.Show("MukellefKaydetFunc is not set. Please set it before calling TumMukellefleriGetir.");
            return; // Erken dönüş, eğer MukellefKaydetFunc null ise
        }
        // The typed callback is wrapped to take List<object>, so the shared streaming method
        // serves both record types.
        TumMukellefleriGetirOptimize(DosyaAdlari.MukellefList , IstekUrlleri.MukellefListesi, typeof(EDonusumMukellefler),
            items => MukellefKaydet(items), batchSize);
    }

    /// <summary>
    /// Memory-optimized alias getirme
    /// </summary>
    /// <param name="batchSize"></param>
    private void TumAliasleriGetirOptimize(int batchSize)
    {
        if (AliasKaydetFunc == null)
        {
            XtraMessageBox.Show("AliasKaydetFunc is not set. Please set it before calling TumMersisKepGetir.");
            return; // Erken dönüş, eğer AliasKaydetFunc null ise
        }
        TumMukellefleriGetirOptimize(DosyaAdlari.AliasList, IstekUrlleri.AliasListesi, typeof(EDonusumAlias),
            items => AliasKaydet(items), batchSize);
    }


    /// <summary>
    /// Streaming ve batch processing ile optimize edilmiş mükellef indirme
    /// İlerleme olayı ile progress yönetimi
    /// </summary>
    /// <param name="dosyaAdi">İndirilecek dosya adı</param>
    /// <param name="endpoint">API endpoint'i</param>
    /// <param name="type">XML deserialization tipi</param>
    /// <param name="islemFonksiyonu">İşlenmiş veriyi saklayacak fonksiyon</param>
    /// <param name="batchSize">Her batch'te kaç kayıt saklanacak</param>
    private void TumMukellefleriGetirOptimize(string dosyaAdi,
        string endpoint,
        Type type,
        Action<List<object>> islemFonksiyonu,
        int batchSize)
    {
        // A unique folder per call, so concurrent or repeated downloads never share files. The
        // finally block deletes it whole.
        string tempDirectory = Path.Combine(Path.GetTempPath(), $"MukellefList_{Guid.NewGuid():N}");
        string zipFilePath = Path.Combine(tempDirectory, $"{dosyaAdi}.zip");
        string xmlDirectory = Path.Combine(tempDirectory, "xml");
        string xmlFilePath = Path.Combine(xmlDirectory, $"{dosyaAdi}.xml");

        try
        {
            Directory.CreateDirectory(tempDirectory);
            Directory.CreateDirectory(xmlDirectory);

            // Dosyayı indir
            ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
            {
                Durum = $"{dosyaAdi} indiriliyor..."                
            });
            // The zip comes straight from the endpoint address through WebClient, not through
            // restClient, so no authorization header is sent.
            using (var webClient = new System.Net.WebClient())
            {
                webClient.DownloadFile(endpoint, zipFilePath);
            }
            ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
            {
                Durum = $"{dosyaAdi} indirildi."
            });
            // ZIP dosyasını aç
            ZipFile.ExtractToDirectory(zipFilePath, xmlDirectory);
            ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
            {
                Durum = $"{dosyaAdi} dosyası açıldı."
            });
            // XML dosyası var mı kontrol et
            if (!File.Exists(xmlFilePath))
            {
                XtraMessageBox.Show($"XML dosyası bulunamadı: {xmlFilePath}");
                return;
            }

            // Streaming ve batch processing ile memory-efficient parse
            XmlIslemeFunction(xmlFilePath,dosyaAdi, type, islemFonksiyonu, batchSize);
            ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
            {
                Durum = $"{dosyaAdi} işlemi tamamlandı."                
            });

        }
        catch (Exception ex)
        {
            XtraMessageBox.Show($"{dosyaAdi} indirme/işleme hatası: {ex.Message}");            
        }
        finally
        {
            // Geçici dosyaları temizle
            try
            {
                if (Directory.Exists(tempDirectory))
                    Directory.Delete(tempDirectory, true);
            }
            catch
            {
                // Cleanup hatalarını ignore et
            }
        }
    }

    /// <summary>
    /// Streaming XML okuma ve batch processing
    /// </summary>
    /// <param name="xmlFilePath">İşlenecek XML dosyasının yolu</param>
    /// <param name="xmlNodeName">Okunacak XML düğümünün adı</param>
    /// <param name="type">Hangi tip deserialize edilecek</param>
    /// <param name="islemFonksiyonu">Batch'leri işleyecek fonksiyon</param>
    /// <param name="batchSize">Her batch'te kaç kayıt olacak</param>
    private void XmlIslemeFunction(string xmlFilePath, string xmlNodeName, Type type, Action<List<object>> islemFonksiyonu, int batchSize)
    {
        // Capacity is preset to batchSize. The same list is reused across batches.
        List<object> currentBatch = new List<object>(batchSize);
        int processedCount = 0;

        using (var fileStream = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
        using (XmlReader reader = XmlReader.Create(fileStream))
        {
            // One serializer is created per file and reused for every element.
            XmlSerializer serializer = new XmlSerializer(type);

            // Deserialize consumes the element and leaves the reader on the node after it, so the
            // loop reads on only when nothing was deserialized.
            bool okundu = false;
            // Streaming parse - tüm dosyayı memory'ye yüklemeden oku
            while (okundu || reader.Read())
            {
                okundu = false;
                if (reader.NodeType == XmlNodeType.Element &&
                    reader.Name == xmlNodeName)
                {
                    // A malformed element is logged and skipped, so one bad record does not stop
                    // the file.
                    try
                    {
                        // Context-aware deserialize - sadece tek node
                        var obj = serializer.Deserialize(reader);
                        okundu = true;
                        if (obj != null)
                        {
                            currentBatch.Add(obj);
                            processedCount++;

                            // Batch dolduğunda işle
                            if (currentBatch.Count >= batchSize)
                            {
                                // A copy is handed over because currentBatch is cleared right
                                // after. A callback that kept the reference would otherwise see it
                                // emptied.
                                var batchToProcess = currentBatch.ToList(); 
                                islemFonksiyonu(batchToProcess);

                                // processedCount is cumulative, so progress reports the total so
                                // far, not the batch size.
                                ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
                                {
                                    Durum = $"{xmlNodeName} işleniyor...",
                                    IslenenKayit = processedCount
                                });

                                currentBatch.Clear(); // Memory'yi temizle                                
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Deserialize hatası: {ex.Message}");
                        continue;
                    }
                }
            }
        }
        
        // Flushes the remainder. Here the list itself is passed, since it is not reused afterward.
        // No file records means no callback.
        if (currentBatch.Count > 0)
        {
            islemFonksiyonu(currentBatch);
            ilerlemeGuncellendi?.Invoke(new MukellefIndirmeIlerlemesi
            {
                Durum = $"{xmlNodeName} işleniyor...",
                IslenenKayit = processedCount
            });
        }       
    }

    #region Kontroller

    /// <summary>
    /// API anahtarının varlığını kontrol eder.
    /// </summary>    
    private void ApiAnahtariniKontrolEt()
    {
        if (apiAnahtari == null)
        {
            XtraMessageBox.Show("API anahtarı bulunamadı.");
        }
    }

    #endregion

    #region Ortak Metotlar
    /// <summary>
    /// API isteği yapmak için genel metot.
    /// </summary> 
    private TCevap ServisIstegi<TIstek, TCevap>(string uc, TIstek istek)
            where TIstek : class
            where TCevap : class
    {            
        var request = new RestRequest(uc, Method.Post);
        request.AddHeader(HttpBasliklari.Yetkilendirme, $"Bearer {apiAnahtari.Anahtar()}");
        request.AddJsonBody(istek);
        var yanit = this.restClient.Execute(request);
        if (yanit.StatusCode == HttpStatusCode.Unauthorized)
        {
            request.AddOrUpdateHeader(HttpBasliklari.Yetkilendirme, $"Bearer {apiAnahtari.Anahtar()}");
            yanit = this.restClient.Execute(request);
        }
        if (!yanit.IsSuccessful)
        {
            XtraMessageBox.Show($"Sorgulama başarısız oldu.\n\nDurum Kodu: {yanit.StatusCode}\n\nHata Mesajı: {yanit.Content}");
        }
        return JsonConvert.DeserializeObject<TCevap>(yanit.Content);
    }

    /// <summary>
    /// Mükellef verilerini veritabanına kaydeder
    /// </summary>    
    private void MukellefKaydet(List<object> items)
    {
        // Cast throws if any item is not EDonusumMukellefler. The serializer type passed alongside
        // guarantees the match.
        MukellefKaydetFunc(items.Cast<EDonusumMukellefler>().ToList());
    }

    /// <summary>
    /// Alias verileritabanına kaydeder
    /// </summary>
    /// <param name="items"></param>
    private void AliasKaydet(List<object> items)
    {
        AliasKaydetFunc(items.Cast<EDonusumAlias>().ToList());
    }
    
    public Action<List<EDonusumMukellefler>> MukellefKaydetFunc
    {
        get => mukellefKaydetFunc;
        set => mukellefKaydetFunc = value;
    }
    public Action<List<EDonusumAlias>> AliasKaydetFunc
    {
        get => aliasKaydetFunc;
        set => aliasKaydetFunc = value;
    }
    #endregion
}
