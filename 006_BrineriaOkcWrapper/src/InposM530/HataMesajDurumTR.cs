/*
 * Turns the three status enums of the Inpos library into fixed Turkish texts for display. Each
 * method is one switch over one enum value, with one return per case. They hold no state, need no
 * call order and never throw for an unnamed value: anything without a case gets that method's
 * default text. The result class in this namespace calls the error and state methods from its text
 * properties on every read, so changing a string here changes what those properties return.
 */
using Inpos;

namespace Brineria.OkcWrapper.InposM530
{
    /// <summary>
    /// Static, so its methods need no instance. CevirState and CevirExError take their argument
    /// with this, so they can also be called as extension methods on their enums. CevirError has no
    /// this and must be called as HataMesajDurumTR.CevirError.
    /// </summary>
    public static class HataMesajDurumTR
    {   /// <summary>
        /// Inpos_Error
        /// Metodların Return Bilgilerinden oluşan Dönüş Bilgileri
        /// </summary>
        public static string CevirError(InposExtError error)
        {
            // Each enum value can match at most one case label, so the order of the cases has no
            // effect on the result.
            switch (error)
            {
                // Success also returns a non-empty sentence, so a caller cannot tell success from
                // failure by testing the text for empty or null; compare the enum with Inpos_Ok
                // instead.
                case InposExtError.Inpos_Ok:
                    return "OKC işlemi başarılı";
                case InposExtError.Inpos_InvalidSocket:
                    return "Geçersiz Soket";
                case InposExtError.Inpos_InvalidPort:
                    return "Geçersiz Port";
                case InposExtError.Inpos_InvalidJson:
                    return "Geçersiz JSON verisi";
                case InposExtError.Inpos_ConnectionFailed:
                    return "Bağlantı Başarısız";
                case InposExtError.Inpos_RequestFailed:
                    return "Talep Gönderme Başarısız";
                case InposExtError.Inpos_ResponseFailed:
                    return "Talep Alma Başarısız";
                case InposExtError.Inpos_ResponseTimeout:
                    return "Talep Alma Zaman Aşımı";
                case InposExtError.Inpos_LogOnFailed:
                    return "Oturum Açma İşlemi Başarısız";
                case InposExtError.Inpos_UserAlreadyExist:
                    return "Kullanıcı Sistemde Zaten Mevcut";
                case InposExtError.Inpos_UserNotExist:
                    return "Kullanıcı Sistemde Tanımlı Değil";
                case InposExtError.Inpos_InvalidOperMode:
                    return "Geçersiz Çalışma Modu";
                case InposExtError.Inpos_EcrNotIdle:
                    return "Ekr Sistem Boşta Değil";
                case InposExtError.Inpos_EcrInTrainingMode:
                    return "Ekr Sistem Eğitim Modunda";
                case InposExtError.Inpos_EcrSlipRunning:
                    return "Ekr Sistem Fiş İşlemi Yapıyor";
                case InposExtError.Inpos_EcrReportRunning:
                    return "Ekr Sistem Rapor Alıyor";
                case InposExtError.Inpos_CannotGetResultFromEkcRunning:
                    return "Ekr Sistem Çalışırken Sonuç Alınamıyor";
                case InposExtError.Inpos_EkcNotRunning:
                    return "Ekr Sistem Çalışmıyor";
                case InposExtError.Inpos_CannotCancelEkc:
                    return "Ekr Sistem İşlemi Sonlandırılamıyor";
                // This only translates the code. The parameter is an enum and so a value type, so
                // the argument itself can never be null here.
                case InposExtError.Inpos_NullPointer:
                    return "Boş İşaretçi";
                case InposExtError.Inpos_OperationNotSupport:
                    return "İşlem Desteklenmiyor";
                // Reached by any InposExtError value without a case above, including an integer
                // cast to the enum that names no member. The text is generic, so the exact code is
                // lost unless the caller keeps the enum, as the result class does through
                // OrjHataMesaj.
                default:
                    return "Hata Meydana Geldi";
            }
        }
        /// <summary>
        /// Inpos_ERC_State
        /// Ekr Durumlarının Bildirimi
        /// </summary>
        public static string CevirState(this InposEcrState state)
        {
            // Slip work has three steps (create, print and complete), each with its own case. EKR
            // and YK slips have separate sets of cases, so the text shows which stage and which
            // path the state names.
            switch (state)
            {
                // Inpos_Ecr_Idle is the only case whose text says the EKR is free. Code that must
                // decide whether to start work should test the enum for this member rather than
                // match the Turkish string.
                case InposEcrState.Inpos_Ecr_Idle:
                    return "EKR Boşta";
                case InposEcrState.Inpos_Ecr_InTrainingMode:
                    return "EKR Eğitim Modunda";
                case InposEcrState.Inpos_Ecr_SlipRunning:
                    return "EKR Fiş Kesiyor";
                case InposEcrState.Inpos_Ecr_CreateSlip:
                    return "EKR Fiş Oluştururken";
                case InposEcrState.Inpos_Ecr_PrintSlip:
                    return "EKR Fiş Yazdırırken";
                case InposEcrState.Inpos_Ecr_CompleteSlip:
                    return "EKR Fiş Tamamlıyor";
                // The YazarKasa states get their own YK texts, apart from the EKR slip steps
                // above, so messages keep the two slip paths apart.
                case InposEcrState.Inpos_Ecr_YazarKasaCreateSlip:
                    return "YK Fiş Oluştururken";
                case InposEcrState.Inpos_Ecr_YazarKasaPrintSlip:
                    return "YK Fiş Yazdırırken";
                case InposEcrState.Inpos_Ecr_YazarKasaCompleteSlip:
                    return "YK Fiş Tamamlıyor";
                case InposEcrState.Inpos_Ecr_ReportRunning:
                    return "EKR Rapor Alıyor";
                case InposEcrState.Inpos_Ecr_ReportPrinting:
                    return "EKR Rapor Basıyor";
                case InposEcrState.Inpos_Ecr_ReportSaving:
                    return "EKR Raporu Kaydediyor";
                case InposEcrState.Inpos_Ecr_GvtUploading:
                    return "EKR GVT'ye Gönderiyor";
                // Any state without a case, including an integer cast to InposEcrState that names
                // no member, returns this fixed text, and the numeric value is not included.
                default:
                    return "Bilinmeyen Sonuç";
            }
        }
        /// <summary>
        /// İşlem Sonuçları Hata Detayları
        /// İşlem Sonuçları Metotundan Dönen Bilgiler
        /// </summary>
        public static string CevirExError(this InposExtErrorDetail error)
        {
            // The result class keeps no InposExtErrorDetail field, only the string HataDetay. If
            // this text is what gets stored there, the detail code itself can no longer be
            // compared afterwards.
            switch (error)
            {
                // No-error also returns non-empty text, like the success case of CevirError, so an
                // empty string is never the signal for success.
                case InposExtErrorDetail.Inpos_Ext_Error_Noerror:
                    return "OKC İşlem Hatası Yok";
                case InposExtErrorDetail.Inpos_Ext_Error_NotAvailable:
                    return "OKC İşlem Yapılamıyor";
                case InposExtErrorDetail.Inpos_Ext_Error_WrText:
                    return "OKC Hatalı Metin";
                case InposExtErrorDetail.Inpos_Ext_Error_WrPaymentType:
                    return "OKC Hatalı Ödeme Türü";
                case InposExtErrorDetail.Inpos_Ext_Error_WrAmount:
                    return "OKC Hatalı Tutar";
                case InposExtErrorDetail.Inpos_Ext_Error_WrDeposit:
                    return "OKC Hatalı Depozito";
                case InposExtErrorDetail.Inpos_Ext_Error_WrDiscountAmount:
                    return "OKC Hatalı İndirim Tutarı";
                case InposExtErrorDetail.Inpos_Ext_Error_WrDiscountType:
                    return "OKC Hatalı İndirim Tipi";
                case InposExtErrorDetail.Inpos_Ext_Error_WrMalType:
                    return "OKC Hatalı Mal/Hizmet Tipi";
                case InposExtErrorDetail.Inpos_Ext_Error_WrVatGroup:
                    return "OKC Hatalı KDV Grubu";
                case InposExtErrorDetail.Inpos_Ext_Error_WrPrice:
                    return "OKC Hatalı Fiyat";
                case InposExtErrorDetail.Inpos_Ext_Error_UnitLessQrt:
                    return "OKC Birim Miktarsız";
                case InposExtErrorDetail.Inpos_Ext_Error_DigitLimitErrorDeposit:
                    return "OKC Rakam Sınırı ile Depozito Hatası";
                case InposExtErrorDetail.Inpos_Ext_Error_NoBalance:
                    return "OKC Bakiye Yok";
                case InposExtErrorDetail.Inpos_Ext_Error_DailyNumericLimitPayment:
                    return "OKC Günlük Sayısal Sınır Ödemesi";
                case InposExtErrorDetail.Inpos_Ext_Error_NoEJ:
                    return "OKC EJ Yok";
                // Inpos_Ext_Error_Unknown has its own text, separate from the default below, so a
                // named unknown code and an unmapped value give different messages.
                case InposExtErrorDetail.Inpos_Ext_Error_Unknown:
                    return "OKC Tanımlanamayan Hata";
                case InposExtErrorDetail.Inpos_Ext_Error_NoPaper:
                    return "OKC Kağıt Yok";
                case InposExtErrorDetail.Inpos_Ext_Error_GVTSendError:
                    return "OKC GVT Gönderim Hatası";
                case InposExtErrorDetail.Inpos_Ext_Error_NumTooLong:
                    return "OKC Numara Çok Uzun";
                case InposExtErrorDetail.Inpos_Ext_Error_NoSale:
                    return "OKC Satış Yok";
                case InposExtErrorDetail.Inpos_Ext_Error_YWTooLate:
                    return "OKC YW Çok Geç";
                case InposExtErrorDetail.Inpos_Ext_Error_BarCodeTooLong:
                    return "OKC Barkod Çok Uzun";
                case InposExtErrorDetail.Inpos_Ext_Error_RefundSubExceedsBalance:
                    return "OKC Toplam İptal Edilemez";
                case InposExtErrorDetail.Inpos_Ext_Error_PaymentNotFound:
                    return "OKC Ödeme Bulunamadı";
                case InposExtErrorDetail.Inpos_Ext_Error_ProductGroupNotExist:
                    return "OKC Ürün Grubu Tanımlı Değil";
                case InposExtErrorDetail.Inpos_Ext_Error_IncorrectGsmNumber:
                    return "OKC Yanlış GSM Numarası";
                case InposExtErrorDetail.Inpos_Ext_Error_SendingSmsFailed:
                    return "SMS Gönderme Başarısız";
                case InposExtErrorDetail.Inpos_Ext_Error_ReportError:
                    return "Rapor Hatası";
                case InposExtErrorDetail.Inpos_Ext_Error_SyntaxError:
                    return "Alfanumerik Mal Hizmet Girilmiş";
                case InposExtErrorDetail.Inpos_Ext_Error_NumberOutOfRange:
                    return "Sayı Aralık Dışında Belge Limit Hatası";
                case InposExtErrorDetail.Inpos_Ext_Error_MalHizNotFound:
                    return "Mal/Hizmet Grubu Bulunamadı";
                case InposExtErrorDetail.Inpos_Ext_Error_NumberOutOfRange_KDVTable:
                    return "KDV Tablo Hata";
                case InposExtErrorDetail.Inpos_Ext_Error_WRTaxFreeNumber:
                    return "Hatalı KDV Muaf Sayı";
                case InposExtErrorDetail.Inpos_Ext_Error_PaidTooMutch:
                    return "Fazla Ücret Ödendi";
                // This is the only detail text that tells the user to try again. The method itself
                // neither retries nor waits; that decision is left to the caller.
                case InposExtErrorDetail.Inpos_Ext_Error_ECRBusyTryAgain:
                    return "OKC Yoğun Tekrar Deneyin";
                case InposExtErrorDetail.Inpos_Ext_Error_FunctionListFull:
                    return "OKC İşlev Listesi Dolu";
                case InposExtErrorDetail.Inpos_Ext_Error_WRNumberOfRepetitions:
                    return "Hatalı Tekrar Sayısı";
                case InposExtErrorDetail.Inpos_Ext_Error_SpecificatIsMissing:
                    return "Ayrıntı Eksik";
                case InposExtErrorDetail.Inpos_Ext_Error_YKSlipOpen:
                    return "YK Fiş Açık";
                case InposExtErrorDetail.Inpos_Ext_Error_EndOfJournal:
                    return "Dergi Sonu";
                case InposExtErrorDetail.Inpos_Ext_Error_ReportEndOfRead:
                    return "Rapor Okuma Sonu";
                case InposExtErrorDetail.Inpos_Ext_Error_MoveBackFailed:
                    return "Geri Alma Başarısız";
                case InposExtErrorDetail.Inpos_Ext_Error_FpSpecific:
                    return "FP Özel Durum";
                // Unmapped detail values, including integers cast to the enum that name no member,
                // fall here. This default text differs from the text for Inpos_Ext_Error_Unknown
                // above.
                default:
                    return "Bilinmeyen Hata Detayı";
            }
        }
    }
}
