using System;
using System.Collections.Generic;

namespace Inpos_Model
{
    /// <summary>
    /// ÖKC İŞLEM SONUCU (InposExt cevabı)
    /// </summary>
    public class OkcSonucDto
    {
        public bool Durum { get; set; }
        public int EcrState { get; set; }
        public int EcrSaleState { get; set; }
        public int ExtError { get; set; }
        public string HataDetay { get; set; }
        public List<OdemeDto> OdemeList { get; set; }
        public int SaleState { get; set; }
    }

    /// <summary>
    /// ÖKC ÜRÜN SATIRI
    /// </summary>
    public class UrunDto
    {
        public string Aciklama { get; set; }
        public string MalHizmetAdi { get; set; }
        public string BarkodNo { get; set; }
        public double Fiyat { get; set; }
        public double Bedel { get; set; }
        public double Miktar { get; set; }
        public byte DepartmanNo { get; set; }
        public int VergiOrani { get; set; }
        public int IndirimOrani { get; set; }
        public double IndirimTutari { get; set; }
        public string Birim { get; set; }
    }

    /// <summary>
    /// ÖKC ÖDEME SATIRI
    /// </summary>
    public class OdemeDto
    {
        public int OdemeTipi { get; set; }
        public int GerceklesenOdemeTipi { get; set; }
        public decimal Tutar { get; set; }
        public Guid EslesmeAlan { get; set; }
        public int Taksit { get; set; }
    }

    /// <summary>
    /// ÖKC BAĞLANTI BİLGİLERİ
    /// </summary>
    public class BaglantiDto
    {
        public uint ApplicationNo { get; set; } = 1;
        public string CihazSicilNo { get; set; } = string.Empty;
        public string TcpIp { get; set; } = string.Empty;
        public ushort Port { get; set; }
        public uint Timeout { get; set; }
    }

    /// <summary>
    /// FATURA KAPANIŞ BİLGİLERİ
    /// </summary>
    public class FaturaSonlandirDto
    {
        public int FaturaTip { get; set; } = 0;
        public string TcVknNo { get; set; } = string.Empty;
        public string BelgeNo { get; set; } = string.Empty;
    }

    /// <summary>
    /// PIPE KOMUTU: Payload, DTO'nun JSON metnidir.
    /// </summary>
    public class PipeRequest
    {
        public string Command { get; set; } = string.Empty;
        public string Payload { get; set; }
    }
}
