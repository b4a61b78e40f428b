/*
 * Builds, once and in a static constructor, a shared list of 21 document type entries. Each entry
 * pairs a BelgeTuru key with an optional Klasoru group and an Adi name. Thirteen entries take
 * BelgeTuru from the Ad values of TanimTurleri members. The other eight share the literal key
 * "Özelleştirilebilir Fiş" and have no Klasoru. Callers read the list through the public static
 * DocumentTypes field.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Has only static members but is not a static class, so instances can still be created; they carry
/// no data.
/// </summary>
public sealed class DocumentTypeCatalog
{
    /// <summary>
    /// Public and not readonly, so any code can replace the list or add and remove entries, and
    /// every reader sees that change.
    /// </summary>
    public static List<DocumentTypeEntry> DocumentTypes;

    /// <summary>
    /// Runs once, before the first access to any static member; if it throws, for example while
    /// reading a TanimTurleri value, every later access to the class throws
    /// TypeInitializationException.
    /// </summary>
    static DocumentTypeCatalog()
    {
        // BelgeTuru repeats across entries, twice each for ALIS_FATURASI, SATIS_FATURASI,
        // STOK_CIKIS_FISI and STOK_GIRIS_FISI and eight times for the customizable key, while
        // every Adi value is distinct. The eight customizable entries leave Klasoru unset, so it
        // is null for them.
        var turler = new List<DocumentTypeEntry>
        {
            new DocumentTypeEntry {
                // Klasoru does not map one to one onto BelgeTuru: the SATISTAN_IADE_FATURASI entry
                // shares its Klasoru with the SATIS_FATURASI entries. ALINAN_SIPARIS and
                // VERILEN_SIPARIS likewise share theirs with the ALINAN_TEKLIF and VERILEN_TEKLIF
                // entries.
                BelgeTuru = TanimTurleri.ALIS_FATURASI.Ad,
                Klasoru = "Alış Faturası",
                Adi = "Normal Alış Faturası" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.ALIS_FATURASI.Ad,
                Klasoru = "Alış Faturası",
                Adi = "Ambar Alış Faturası" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad,
                Klasoru = "Satış Faturası",
                Adi = "Normal Satış Faturası" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad,
                Klasoru = "Satış Faturası",
                Adi = "Çıktı Satış Faturası" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.SATISTAN_IADE_FATURASI.Ad,
                Klasoru = "Satış Faturası",
                Adi = "İadeli Satış Faturası" },



            // stok giriş ve çıkış fişleri
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.STOK_CIKIS_FISI.Ad,
                Klasoru = "Stok Çıkış Fişi",
                Adi = "Normal Stok Çıkış Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.STOK_CIKIS_FISI.Ad,
                Klasoru = "Stok Çıkış Fişi",
                Adi = "Demirbaş Stok Çıkış Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.STOK_GIRIS_FISI.Ad,
                Klasoru = "Stok Giriş Fişi",
                Adi = "Normal Stok Giriş Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.STOK_GIRIS_FISI.Ad,
                Klasoru = "Stok Giriş Fişi",
                Adi = "Demirbaş Stok Giriş Fişi" },



            // Teklifler

            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.VERILEN_TEKLIF.Ad,
                Klasoru = "Satış Teklifi",
                Adi = "Satış Teklifi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.ALINAN_TEKLIF.Ad,
                Klasoru = "Alış Teklifi",
                Adi = "Alış Teklifi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.ALINAN_SIPARIS.Ad,
                Klasoru = "Alış Teklifi",
                Adi = "Alış Siparişi" },
            new DocumentTypeEntry {
                BelgeTuru = TanimTurleri.VERILEN_SIPARIS.Ad,
                Klasoru = "Satış Teklifi",
                Adi = "Satış Siparişi" },



            // Özellestirilebilir Fişler


            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Malzeme İhtiyaç Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Mamul ve Servis Üretim Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Şarjlı Üretim İhtiyaç Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Şarjlı Üretim Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Dağıtım Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Dönüşüm Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Sabit Kıymet Fişi" },
            new DocumentTypeEntry {
                BelgeTuru = "Özelleştirilebilir Fiş",
                Adi = "Envanter Fişi" }

        };
        // The list is filled completely in a local before this assignment, so DocumentTypes goes
        // from null straight to the full list.
        DocumentTypes = turler;
    }
}
