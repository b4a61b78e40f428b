/*
 * Wraps a REST service for e-invoices: it lists incoming invoices in a date range, fetches one
 * incoming invoice's UBL document, lists unread incoming ETTNs and reads an outgoing invoice's
 * status. Each public method builds an endpoint path and calls one of two private helpers, a JSON
 * POST or a plain GET. Both helpers share one RestClient rooted at Url.Ana and the key source
 * given to the constructor. They send a Bearer header from Anahtar(), call Anahtar() again and
 * resend once on 401, then show a message box on failure and deserialize the body either way.
 */
using System.Net;

using DevExpress.XtraEditors;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Brineria.EDonusum.Modeller;

using RestSharp;

namespace Brineria.EDonusum.Servisler;

public class FaturaServisi
{
    private readonly RestClient restClient;
    private readonly RestApiClient apiAnahtari;

    internal FaturaServisi(RestApiClient apiAnahtar)
    {
        this.apiAnahtari = apiAnahtar;
        this.restClient = new RestClient(Url.Ana);
    }

    private TCevap ServisIstegi<TIstek, TCevap>(string uc, TIstek istek)
        where TIstek : class
        where TCevap : class
    {
        // StringEnumConverter writes enum properties as their names instead of their numeric
        // values.
        var ayarlar = new JsonSerializerSettings()
        {
            Converters = [new StringEnumConverter()]
        };
        string gonderilecekJson = JsonConvert.SerializeObject(istek, ayarlar);
        var request = new RestRequest(uc, Method.Post);
        request.AddHeader(HttpBasliklari.Yetkilendirme, $"Bearer {apiAnahtari.Anahtar()}");
        request.AddStringBody(gonderilecekJson, DataFormat.Json);
        var yanit = this.restClient.Execute(request);
        // Only one retry is made; a second 401 falls through to the failure message below.
        if (yanit.StatusCode == HttpStatusCode.Unauthorized)
        {
            request.AddOrUpdateHeader(HttpBasliklari.Yetkilendirme, $"Bearer {apiAnahtari.Anahtar()}");
            yanit = this.restClient.Execute(request);                    
        }
        // Failure does not throw or return early, so the error body still goes to deserialization.
        if (!yanit.IsSuccessful)
        {
            XtraMessageBox.Show($"Sorgulama başarısız oldu.\n\nDurum Kodu: {yanit.StatusCode}\n\nHata Mesajı: { yanit.Content}");
        }
        return JsonConvert.DeserializeObject<TCevap>(yanit.Content);
    }

    private TCevap ServisIstegi<TCevap>(string uc)
     where TCevap : class
    {
        var request = new RestRequest(uc, Method.Get);
        request.AddHeader(HttpBasliklari.Yetkilendirme, $"Bearer {apiAnahtari.Anahtar()}");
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
    /// Tarih aralığında gelen faturaların listesi (en çok limit kadar).
    /// </summary>
    public List<GelenFaturaIcerik> GelenFaturalariGetir(DateTime baslangic, DateTime bitis, int limit)
    {
        // InvariantCulture keeps the digits and separators fixed on any machine culture; the
        // format has no fraction or offset, so sub-second parts and DateTime.Kind are not sent.
        var parametre = new GelenFaturaParametre
        {
            startDate = baslangic.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
            endDate = bitis.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
            limit = limit
        };
        // A null deserialized response yields null here rather than an empty list.
        return ServisIstegi<GelenFaturaParametre, GelenFaturaCevapListeFatura>("invoice/incoming", parametre)?.data;
    }

    /// <summary>
    /// Gelen faturanın UBL belgesi: base64 zip, yoksa null.
    /// </summary>
    public string GelenFaturaXmlGetir(string ettn)
    {
        return ServisIstegi<GelenFaturaCevapTek>($"invoice/incoming/{ettn}/ubl")?.data;
    }

    /// <summary>
    /// Henüz okunmamış gelen faturaların ETTN'leri.
    /// </summary>
    public IEnumerable<string> YeniGelenFaturaEttnListesi()
    {
        // Falls back to an empty list, so callers can enumerate without a null check.
        return ServisIstegi<GelenFaturaCevapListeEttn>("invoice/incoming/new")?.data ?? new List<string>();
    }

    /// <summary>
    /// Giden faturanın zarf durumu ve e-fatura numarası.
    /// </summary>
    public GidenFaturaDurumCevap FaturaKontrolETTN(string ettn)
    {
        return ServisIstegi<GidenFaturaDurumCevap>($"invoice/outgoing/{ettn}/status");
    }
}
