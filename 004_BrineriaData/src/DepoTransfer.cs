/*
 * Maps a warehouse transfer header to a SqlSugar table: the exit and entry depot ids, date and
 * time, document number and type, and print and open-lock flags. DepoTransferBilgi is an unmapped
 * bundle that carries that header together with its two depots, a Parametreler record and the
 * transfer and stock movement lists.
 */
using SqlSugar;
using System;
using System.Collections.Generic;

namespace Brineria.Data
{
    public class DepoTransfer : Araclar.BaseModel, IBaseModel
    {
        public DepoTransfer()
        {
        }
        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        public int KullaniciID { get; set; }
        public int CikisDepoID { get; set; }
        public int GirisDepoID { get; set; }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }
        /// <summary>
        /// Holds the date, while the time is kept separately as text in Saat.
        /// </summary>
        public DateTime Tarih { get; set; }
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Sube { get; set; }
        /// <summary>
        /// No IsNullable, so the column is NOT NULL and every insert needs a document number.
        /// </summary>
        [SugarColumn(Length = 20)]
        public string FaturaNumarasi { get; set; }
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal GenelToplam { get; set; }
        /// <summary>
        /// NOT NULL as well, so every row needs a document type.
        /// </summary>
        [SugarColumn(Length = 25)]
        public string BelgeTuru { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string IptalSebebi { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string FaturaKod1 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string FaturaKod2 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string FaturaKod3 { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string ProjeKodu { get; set; }
        /// <summary>
        /// These bool columns are NOT NULL and start false in a new object.
        /// </summary>
        public bool Yazdirildi { get; set; }
        public bool AcikMi { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string AcikKullanici { get; set; }
    }

    /// <summary>
    /// Plain holder with no table attributes and no base model. Each member starts null until
    /// whoever builds it fills it.
    /// </summary>
    public class DepoTransferBilgi
    {
        public DepoTransferBilgi()
        {
        }
        public DepoTransfer depoTransfer { get; set; }
        public DepoTanimlari cikisDepo { get; set; }
        public DepoTanimlari girisDepo { get; set; }
        public Parametreler evrakParametre { get; set; }
        public List<DepoTransferHareketleri> depoHareket { get; set; }
        public List<StokHareketleri> stokHarekett { get; set; }
    }
}
