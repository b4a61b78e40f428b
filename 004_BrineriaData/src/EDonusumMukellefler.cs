/*
 * Maps a GibAccount XML element onto a database row for an account holder. The row holds the name,
 * account, usage and user types, identifier number, e-invoice and e-waybill start dates, last
 * update date and passive flag. Its aliases come from EDonusumAlias rows through a SqlSugar
 * navigation, not from a column.
 */
using Brineria.Data.Araclar;
using SqlSugar;
using System.Xml.Serialization;

namespace Brineria.Data
{
    [XmlRoot(ElementName = "GibAccount")]
    public class EDonusumMukellefler : BaseModel
    {
        int _GibID;
        [XmlElement("Id")]
        public int GibID { get => _GibID; set => _GibID = value; }

        string _MukellefAdi;
        [XmlElement("GibAccountName")]
        [SugarColumn(Length = 300, IsNullable = true)]
        public string MukellefAdi { get => _MukellefAdi; set => _MukellefAdi = value; }

        int _GibHesapTuru;
        [XmlElement("GibAccountType")]
        public int GibHesapTuru { get => _GibHesapTuru; set => _GibHesapTuru = value; }

        DateTime _EFaturaTarihi;
        [XmlElement("EInvoiceStartDate")]
        public DateTime EFaturaTarihi { get => _EFaturaTarihi; set => _EFaturaTarihi = value; }

        /// <summary>
        /// EIrsaliyeTarihi and GuncellemeTarihi are nullable, so a missing date stays null.
        /// EFaturaTarihi is not nullable and falls back to DateTime.MinValue when the element is
        /// absent.
        /// </summary>
        DateTime? _EIrsaliyeTarihi;
        [XmlElement("EWaybillStartDate", IsNullable = true)]
        public DateTime? EIrsaliyeTarihi { get => _EIrsaliyeTarihi; set => _EIrsaliyeTarihi = value; }

        int _GibHesapKullanimTuru;
        [XmlElement("GibAccountUsageType")]
        public int GibHesapKullanimTuru { get => _GibHesapKullanimTuru; set => _GibHesapKullanimTuru = value; }

        int _GibKullaniciTuru;
        [XmlElement("GibUserType")]
        public int GibKullaniciTuru { get => _GibKullaniciTuru; set => _GibKullaniciTuru = value; }

        string _VergiTcNo;
        [XmlElement("IdentifierNo")]
        [SugarColumn(Length = 20, IsNullable = true)]
        public string VergiTcNo { get => _VergiTcNo; set => _VergiTcNo = value; }

        DateTime? _GuncellemeTarihi;
        [XmlElement("LastUpdateDate", IsNullable = true)]
        public DateTime? GuncellemeTarihi { get => _GuncellemeTarihi; set => _GuncellemeTarihi = value; }

        /// <summary>
        /// EDurum is filled from the IsPassive element, so true here marks a passive account.
        /// </summary>
        bool? _EDurum;
        [XmlElement("IsPassive", IsNullable = true)]
        public bool? EDurum { get => _EDurum; set => _EDurum = value; }

        List<EDonusumAlias> _Alias;
        /// <summary>
        /// As a one-to-many navigation, SqlSugar fills this list with EDonusumAlias rows whose
        /// GibID matches this entity's primary key, but only when a query asks to include it.
        /// IsIgnore keeps the list out of the table.
        /// </summary>
        [Navigate(NavigateType.OneToMany, nameof(EDonusumAlias.GibID))]
        [SugarColumn(IsIgnore = true)]
        public virtual List<EDonusumAlias> Alias { get => _Alias; set => _Alias = value; }
    }
}
