/*
 * Records an incoming electronic document for a firm. It stores the document's number, date, type,
 * scenario, issuer, amount, currency, cancellation details and sending state, along with the full
 * document and design XML. EDurum is stored as an int, and _EDurum turns it into display text.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class EDonusumGelen : BaseModel
    {
        int _FirmaID;
        public int FirmaID { get => _FirmaID; set => _FirmaID = value; }

        String _FaturaNumarasi;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string FaturaNumarasi { get => _FaturaNumarasi; set => _FaturaNumarasi = value; }

        DateTime _Tarih;
        public DateTime Tarih { get => _Tarih; set => _Tarih = value; }

        String _BelgeTuru;
        [SugarColumn(Length = 25, IsNullable = true)]
        public string BelgeTuru { get => _BelgeTuru; set => _BelgeTuru = value; }

        String _Senaryo;
        [SugarColumn(Length = 25, IsNullable = true)]
        public string Senaryo { get => _Senaryo; set => _Senaryo = value; }

        String _KesenFirma;
        [SugarColumn(Length = 255, IsNullable = true)]
        public string KesenFirma { get => _KesenFirma; set => _KesenFirma = value; }

        /// <summary>
        /// KesenTcVknNo and Ettn are declared without IsNullable, unlike most text columns here, so
        /// under SqlSugar's default the table requires a value for them.
        /// </summary>
        String _KesenTcVknNo;
        [SugarColumn(Length = 15)]
        public string KesenTcVknNo { get => _KesenTcVknNo; set => _KesenTcVknNo = value; }

        decimal _Tutar;
        [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
        public decimal Tutar { get => _Tutar; set => _Tutar = value; }

        String _DovizCinsi;
        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizCinsi { get => _DovizCinsi; set => _DovizCinsi = value; }

        /// <summary>
        /// IptalTarih is a non-nullable DateTime, so a document that was never cancelled still
        /// carries a date, which is DateTime.MinValue unless it is set.
        /// </summary>
        DateTime _IptalTarih;
        public DateTime IptalTarih { get => _IptalTarih; set => _IptalTarih = value; }

        String _IptalAciklama;
        [SugarColumn(Length = 255, IsNullable = true)]
        public string IptalAciklama { get => _IptalAciklama; set => _IptalAciklama = value; }

        int eDurum;
        public int EDurum { get => eDurum; set => eDurum = value; }

        String _Ettn;
        [SugarColumn(Length = 50)]
        public string Ettn { get => _Ettn; set => _Ettn = value; }

        String _pkAlias;
        [SugarColumn(Length = 110, IsNullable = true)]
        public string pkAlias { get => _pkAlias; set => _pkAlias = value; }

        String _gbAlias;
        [SugarColumn(Length = 110, IsNullable = true)]
        public string gbAlias { get => _gbAlias; set => _gbAlias = value; }

        /// <summary>
        /// The UBL document and its design run far past the 4000-character default column.
        /// </summary>
        string _BelgeXML;
        [SugarColumn(Length = 10485760, IsNullable = true)]
        public string BelgeXML { get => _BelgeXML; set => _BelgeXML = value; }

        /// <summary>
        /// The design XML gets the same large column length as BelgeXML.
        /// </summary>
        string _TasarimXML;
        [SugarColumn(Length = 10485760, IsNullable = true)]
        public string TasarimXML { get => _TasarimXML; set => _TasarimXML = value; }

        /// <summary>
        /// Gives read-only text for display: only EDurum 1 yields "Gönderildi", while 0 and every
        /// other value yield "Henüz Gönderilmedi".
        /// </summary>
        public string _EDurum
        {
            get
            {
                if (EDurum == 1)
                {
                    return "Gönderildi";
                }
                else
                {
                    return "Henüz Gönderilmedi";
                }
            }
        }
    }
}
