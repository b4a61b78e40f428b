/*
 * Holds a request body: a string payload in invoiceTypeUblString plus routing and option fields,
 * annotated for both XmlSerializer and Newtonsoft.Json.
 */
using Newtonsoft.Json.Converters;
using System;
using System.Xml.Serialization;


namespace Brineria.EDonusum.Modeller
{
    public class GidenFaturaUBLXml
    {
        public GidenFaturaUBLXml()
        {
        }

        /// <summary>
        /// Each XmlElement names its element explicitly, so renaming a property keeps the XML name
        /// but changes the JSON name.
        /// </summary>
        [XmlElement("invoiceTypeUblString")]
        public String invoiceTypeUblString { get; set; }

        /// <summary>
        /// StringEnumConverter writes eDocumentType to JSON as its member name instead of its
        /// number, so renaming an enum member changes the JSON output.
        /// </summary>
        [XmlElement("eDocumentType")]
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public Brineria.EDonusum.Modeller.eDocumentType eDocumentType { get; set; }

        [XmlElement("connectorGuid")]
        public String connectorGuid { get; set; }

        [XmlElement("prefix")]
        public String prefix { get; set; }

        [XmlElement("pkAlias")]
        public String pkAlias { get; set; }

        [XmlElement("isNotControlSchemaSchematron")]
        public Boolean isNotControlSchemaSchematron { get; set; }

        [XmlElement("isSaveAsDraft")]
        public Boolean isSaveAsDraft { get; set; }

        [XmlElement("gbAlias")]
        public String gbAlias { get; set; }

        [XmlElement("xsltName")]
        public Object xsltName { get; set; }

        /// <summary>
        /// Typed Object, unlike the String tenantIdentifierNumber on GelenFaturaParametre, so null
        /// or any value may be assigned.
        /// </summary>
        [XmlElement("tenantIdentifierNumber")]
        public Object tenantIdentifierNumber { get; set; }
    }
}
