using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Namespace Prefix değerlendirmesi için kullanılan Tipler.
    /// </summary>
    public static class UBLNs
    {
        /// <summary>
        /// www.ubl.org Üzerindeki Common basic Namespace.
        /// </summary>
        public const string CBC = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        /// <summary>
        /// www.ubl.org Üzerindeki Common Aggregate Namespace'i.
        /// </summary>
        public const string CAC = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    }
}
