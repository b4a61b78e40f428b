using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using Brineria.EDonusum.Modeller;
using RestSharp;

internal sealed class OAuthToken
{
    private string _accessToken;
    private string _tokenType;
    private int _expiresIn;
    private string _refreshToken;

    public OAuthToken()
    {
    }

    public string access_token
    {
        get { return _accessToken; }
        set { _accessToken = value; }
    }

    public string token_type
    {
        get { return _tokenType; }
        set { _tokenType = value; }
    }

    public int expires_in
    {
        get { return _expiresIn; }
        set { _expiresIn = value; }
    }

    public string refresh_token
    {
        get { return _refreshToken; }
        set { _refreshToken = value; }
    }
}

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
[DebuggerNonUserCode]
internal sealed class ResourceText
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal ResourceText()
    {
    }
}

internal sealed partial class RestApiClient
{
    private readonly RestClient _client;
    private readonly string _userName;
    private readonly string _password;
    private SessionInfo _session;
    private readonly object _sessionLock = new object();

    public RestApiClient(string userName, string password)
    {
        _userName = userName ?? throw new ArgumentNullException(StringTable.bc(-1095328560));
        _password = password ?? throw new ArgumentNullException(StringTable.bc(-1095328721));
        _client = new RestClient(StringTable.bc(-1095328710));
    }
}

internal sealed partial class SessionInfo
{
    private string _accessToken;
    private int _expiresIn;
    private DateTime _createdAt = DateTime.Now;
}

public static partial class EfaturaZipHelper
{
    public static (Invoice, string) Base64ZipOkuVeXml(string base64Zip)
    {
        using (MemoryStream zipStream = new MemoryStream(Convert.FromBase64String(base64Zip)))
        using (ZipArchive archive = new ZipArchive(zipStream, ZipArchiveMode.Read))
        {
            string xml;
            using (Stream entryStream = archive.Entries.First(DelegateCache.entrySelector ?? (DelegateCache.entrySelector = DelegateCache.instance.XmlGirdisiMi)).Open())
            using (StreamReader reader = new StreamReader(entryStream, Encoding.UTF8))
            {
                xml = reader.ReadToEnd();
            }

            Invoice invoice;
            using (MemoryStream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Invoice));
                invoice = (Invoice)serializer.Deserialize(xmlStream);
            }

            return (invoice, xml);
        }
    }

    public static string DecodeEmbeddedXml(Invoice invoice)
    {
        EmbeddedDocumentBinaryObject embedded = invoice?.AdditionalDocumentReference?.Attachment?.EmbeddedDocumentBinaryObject;
        if (embedded == null || string.IsNullOrWhiteSpace(embedded.Text))
        {
            return null;
        }

        if (embedded.EncodingCode != StringTable.bc(-1095330395))
        {
            throw new Exception(StringTable.bc(-1095330378));
        }

        byte[] bytes = Convert.FromBase64String(embedded.Text);
        return Encoding.UTF8.GetString(bytes);
    }

    [Serializable]
    private sealed partial class DelegateCache
    {
        public static Func<ZipArchiveEntry, bool> entrySelector;
        public static readonly DelegateCache instance = new DelegateCache();
    }
}

namespace Brineria.EDonusum
{
    using Brineria.EDonusum.Servisler;

    public class EDonusumIstemci
    {
        private readonly RestApiClient _apiClient;
        public Brineria.Component.GerekliSiniflar.IFormHost _host;
        private readonly FaturaServisi _faturaServisi;
        private readonly MukellefServisi _mukellefServisi;

        public EDonusumIstemci()
        {
            _apiClient = null;
            _faturaServisi = null;
            _mukellefServisi = new MukellefServisi(null);
        }

        public EDonusumIstemci(string kullaniciAdi, string sifre)
        {
            if (string.IsNullOrWhiteSpace(kullaniciAdi))
            {
                throw new ArgumentException(StringTable.bc(-1095330315), StringTable.bc(-1095330500));
            }

            if (string.IsNullOrWhiteSpace(sifre))
            {
                throw new ArgumentException(StringTable.bc(-1095330549), StringTable.bc(-1095330462));
            }

            _apiClient = new RestApiClient(kullaniciAdi, sifre);
            _faturaServisi = new FaturaServisi(_apiClient);
            _mukellefServisi = new MukellefServisi(_apiClient);
        }

        public FaturaServisi Fatura
        {
            get { return _faturaServisi; }
        }

        public MukellefServisi Mukellef
        {
            get { return _mukellefServisi; }
        }

        public bool BaglantiTest()
        {
            if (_apiClient == null)
            {
                throw new InvalidOperationException(StringTable.bc(-1095330439));
            }

            try
            {
                return !string.IsNullOrEmpty(_apiClient.YeniAnahtarAl());
            }
            catch
            {
                return false;
            }
        }
    }

    public class FaturaCevapData
    {
        private int _invoiceId;
        private string _invoiceEttn;
        private string _docNo;

        public int InvoiceId { get { return _invoiceId; } set { _invoiceId = value; } }
        public string invoiceETTN { get { return _invoiceEttn; } set { _invoiceEttn = value; } }
        public string docNo { get { return _docNo; } set { _docNo = value; } }
    }

    public class FaturaDurumCevapData
    {
        private int _id;
        private string _invoiceEttn;
        private string _docNo;
        private string _invoiceStatusText;
        private object _declineReason;
        private string _envelopeIdentifier;
        private int _envelopeStatusCode;
        private string _envelopeStatusText;
        private int _eDocumentType;
        private object _gtbRefNo;
        private object _gtbGcbRegistryNo;
        private object _gtbActualExportDate;
        private int _tryCount;

        public int id { get { return _id; } set { _id = value; } }
        public string invoiceETTN { get { return _invoiceEttn; } set { _invoiceEttn = value; } }
        public string docNo { get { return _docNo; } set { _docNo = value; } }
        public string invoiceStatusText { get { return _invoiceStatusText; } set { _invoiceStatusText = value; } }
        public object declineReason { get { return _declineReason; } set { _declineReason = value; } }
        public string envelopeIdentifier { get { return _envelopeIdentifier; } set { _envelopeIdentifier = value; } }
        public int envelopeStatusCode { get { return _envelopeStatusCode; } set { _envelopeStatusCode = value; } }
        public string envelopeStatusText { get { return _envelopeStatusText; } set { _envelopeStatusText = value; } }
        public int EDocumentType { get { return _eDocumentType; } set { _eDocumentType = value; } }
        public object gTBRefNo { get { return _gtbRefNo; } set { _gtbRefNo = value; } }
        public object gTBGCBRegistryNo { get { return _gtbGcbRegistryNo; } set { _gtbGcbRegistryNo = value; } }
        public object gTBActualExportDate { get { return _gtbActualExportDate; } set { _gtbActualExportDate = value; } }
        public int tryCount { get { return _tryCount; } set { _tryCount = value; } }
    }

    public class GidenFaturaCevap
    {
        private FaturaCevapData _data;
        private bool _succeed;
        private string _message;
        private string _errorCode;
        private int _afterValue;

        public FaturaCevapData data { get { return _data; } set { _data = value; } }
        public bool succeed { get { return _succeed; } set { _succeed = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string errorCode { get { return _errorCode; } set { _errorCode = value; } }
        public int afterValue { get { return _afterValue; } set { _afterValue = value; } }
    }

    public class GidenFaturaDurumCevap
    {
        private FaturaDurumCevapData _data;
        private bool _succeed;
        private string _message;
        private string _errorCode;
        private int _afterValue;

        public FaturaDurumCevapData data { get { return _data; } set { _data = value; } }
        public bool succeed { get { return _succeed; } set { _succeed = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string errorCode { get { return _errorCode; } set { _errorCode = value; } }
        public int afterValue { get { return _afterValue; } set { _afterValue = value; } }
    }

    public class GidenFaturaKontrolCevap
    {
        private bool _data;
        private bool _succeed;
        private string _message;
        private string _errorCode;
        private int _afterValue;

        public bool data { get { return _data; } set { _data = value; } }
        public bool succeed { get { return _succeed; } set { _succeed = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string errorCode { get { return _errorCode; } set { _errorCode = value; } }
        public int afterValue { get { return _afterValue; } set { _afterValue = value; } }
    }
}

namespace Brineria.EDonusum.Modeller
{
    public class DegisenMukellef
    {
        private int _id;
        private string _gibAccountName;
        private int _gibAccountType;
        private string _identifierNumber;
        private DateTime? _eInvoiceStartDate;
        private DateTime? _eWaybillStartDate;
        private int _gibAccountUsageType;
        private int _gibUserType;
        private bool _isPassive;
        private DateTime? _lastUpdateDate;
        private List<GibHesapAlias> _gibAccountAliasList;

        public int id { get { return _id; } set { _id = value; } }
        public string gibAccountName { get { return _gibAccountName; } set { _gibAccountName = value; } }
        public int gibAccountType { get { return _gibAccountType; } set { _gibAccountType = value; } }
        public string identifierNumber { get { return _identifierNumber; } set { _identifierNumber = value; } }
        public DateTime? eInvoiceStartDate { get { return _eInvoiceStartDate; } set { _eInvoiceStartDate = value; } }
        public DateTime? eWaybillStartDate { get { return _eWaybillStartDate; } set { _eWaybillStartDate = value; } }
        public int gibAccountUsageType { get { return _gibAccountUsageType; } set { _gibAccountUsageType = value; } }
        public int gibUserType { get { return _gibUserType; } set { _gibUserType = value; } }
        public bool isPassive { get { return _isPassive; } set { _isPassive = value; } }
        public DateTime? lastUpdateDate { get { return _lastUpdateDate; } set { _lastUpdateDate = value; } }
        public List<GibHesapAlias> gibAccountAliasList { get { return _gibAccountAliasList; } set { _gibAccountAliasList = value; } }
    }

    public class DegisenMukellefCevap
    {
        private List<DegisenMukellef> _data;
        private bool _succeed;
        private string _message;
        private string _errorCode;
        private int _afterValue;

        public List<DegisenMukellef> data { get { return _data; } set { _data = value; } }
        public bool succeed { get { return _succeed; } set { _succeed = value; } }
        public string message { get { return _message; } set { _message = value; } }
        public string errorCode { get { return _errorCode; } set { _errorCode = value; } }
        public int afterValue { get { return _afterValue; } set { _afterValue = value; } }
    }

    public class DegisenMukellefParametre
    {
        private string _startDate;
        private int _afterValue;
        private int _limit = 500;

        public string startDate { get { return _startDate; } set { _startDate = value; } }
        public int afterValue { get { return _afterValue; } set { _afterValue = value; } }
        public int limit { get { return _limit; } set { _limit = value; } }
    }

    public class EmbeddedDocumentBinaryObject
    {
        private string _characterSetCode;
        private string _encodingCode;
        private string _filename;
        private string _mimeCode;
        private string _text;

        [XmlAttribute(AttributeName = "characterSetCode")]
        public string CharacterSetCode { get { return _characterSetCode; } set { _characterSetCode = value; } }

        [XmlAttribute(AttributeName = "encodingCode")]
        public string EncodingCode { get { return _encodingCode; } set { _encodingCode = value; } }

        [XmlAttribute(AttributeName = "filename")]
        public string Filename { get { return _filename; } set { _filename = value; } }

        [XmlAttribute(AttributeName = "mimeCode")]
        public string MimeCode { get { return _mimeCode; } set { _mimeCode = value; } }

        [XmlText]
        public string Text { get { return _text; } set { _text = value; } }
    }
}
