using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// InvoiceTypeCode etiketine yazılacak değere göre tipi belirler.
    /// </summary>
    public enum InvoiceType
    {
        /// <summary>
        /// SATIS
        /// </summary>
        SATIS,
        /// <summary>
        /// IADE
        /// </summary>
        IADE,
        /// <summary>
        /// TEVKIFAT
        /// </summary>
        TEVKIFAT,
        /// <summary>
        /// TEVKIFATIADE
        /// </summary>
        TEVKIFATIADE,
        /// <summary>
        /// ISTISNA
        /// </summary>
        ISTISNA,
        /// <summary>
        /// OZELMATRAH
        /// </summary>
        OZELMATRAH,
        /// <summary>
        /// IHRACKAYITLI
        /// </summary>
        IHRACKAYITLI,
        /// <summary>
        /// SGK
        /// </summary>
        SGK,
        /// <summary>
        /// KOMISYONCU
        /// </summary>
        KOMISYONCU,
        /// <summary>
        /// KONAKLAMAVERGISI
        /// </summary>
        KONAKLAMAVERGISI,
        /// <summary>
        /// SARJANLIK
        /// </summary>
        SARJANLIK,
        /// <summary>
        /// SARJ
        /// </summary>
        SARJ,
        /// <summary>
        /// TEKNOLOJIDESTEK
        /// </summary>
        TEKNOLOJIDESTEK
    }
    /// <summary>
    /// eBelgeType etiketine yazılacak değere göre tipi belirler.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum eDocumentType
    {
        /// <summary>
        /// EARSIVFATURA
        /// </summary>
        [System.Xml.Serialization.XmlEnum("EARSIVFATURA")]
        EARSIVFATURA,
        /// <summary>
        /// EFATURA
        /// </summary>
        [System.Xml.Serialization.XmlEnum("EFATURA")]
        EFATURA
    }
    /// <summary>
    /// ProfilID etiketine yazılacak değere göre tipi belirler.
    /// </summary>
    public enum ProfileType
    {
        /// <summary>
        /// TEMELFATURA
        /// </summary>
        TEMELFATURA,
        /// <summary>
        /// TİCARİ FATURA
        /// </summary>
        TICARIFATURA,
        /// <summary>
        /// YOLCUBERABERFATURA
        /// </summary>
        YOLCUBERABERFATURA,
        /// <summary>
        /// EARSIVFATURA
        /// </summary>
        EARSIVFATURA,
        /// <summary>
        /// İHRACAT
        /// </summary>
        IHRACAT,
        /// <summary>
        /// ÖZEL
        /// </summary>
        OZELFATURA,
        /// <summary>
        /// KAMU
        /// </summary>
        KAMU,
        /// <summary>
        /// HKS
        /// </summary>
        HKS,
        /// <summary>
        /// STANDART KODLAR
        /// </summary>
        STDKODFATURA,
        /// <summary>
        /// İRSALİYE TEMEL
        /// </summary>
        TEMELIRSALIYE,
        /// <summary>
        /// HKS İRSALİYE
        /// </summary>
        HKSIRSALIYE,
        /// <summary>
        /// ENERJİ
        /// </summary>
        ENERJI,
        /// <summary>
        /// İLAÇ TIBBİ CİHAZ
        /// </summary>
        ILAC_TIBBICIHAZ,
        /// <summary>
        /// YATIRIM TEŞVİK
        /// </summary>
        YATIRIMTESVIK
    }
}
