/*
 * Serves both as a database row and as the target for deserializing a GibAccountAlias XML element.
 * Each XmlElement attribute maps an English element name onto the Turkish-named property.
 */
using Brineria.Data.Araclar;
using SqlSugar;
using System.Xml.Serialization;

namespace Brineria.Data
{
    [XmlRoot(ElementName = "GibAccountAlias")]
    public class EDonusumAlias : BaseModel
    {
        /// <summary>
        /// This is the column that the Alias navigation in EDonusumMukellefler joins on.
        /// </summary>
        int _GibID;
        [XmlElement("GibAccountId")]
        public int GibID { get => _GibID; set => _GibID = value; }

        string _Alias;
        [XmlElement("Alias")]
        [SugarColumn(Length = 110, IsNullable = true)]
        public string Alias { get => _Alias; set => _Alias = value; }

        DateTime _AliasTarihi;
        [XmlElement("AliasCreateDate")]
        public DateTime AliasTarihi { get => _AliasTarihi; set => _AliasTarihi = value; }

        int _GibBelgeTuru;
        [XmlElement("GibDocumentType")]
        public int GibBelgeTuru { get => _GibBelgeTuru; set => _GibBelgeTuru = value; }

        DateTime? _AliasSilinmeTarihi;
        /// <summary>
        /// Nullable in both the XML and the CLR type, so an absent or nil deletion date stays null.
        /// </summary>
        [XmlElement("AliasDeleteDate", IsNullable = true)]
        public DateTime? AliasSilinmeTarihi { get => _AliasSilinmeTarihi; set => _AliasSilinmeTarihi = value; }

        int _AliasTuru;
        [XmlElement("AliasType")]
        public int AliasTuru { get => _AliasTuru; set => _AliasTuru = value; }
    }
}
