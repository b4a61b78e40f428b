// Stand-in for the Inpos device SDK's enums: the members 002_part (Unit) and 006 (HataMesajDurumTR) name.
namespace Inpos;

public enum Unit { ADET, KG, M3 }

public enum InposExtError
{
    Inpos_Ok, Inpos_InvalidSocket, Inpos_InvalidPort, Inpos_InvalidJson, Inpos_ConnectionFailed,
    Inpos_RequestFailed, Inpos_ResponseFailed, Inpos_ResponseTimeout, Inpos_LogOnFailed,
    Inpos_UserAlreadyExist, Inpos_UserNotExist, Inpos_InvalidOperMode, Inpos_EcrNotIdle,
    Inpos_EcrInTrainingMode, Inpos_EcrSlipRunning, Inpos_EcrReportRunning,
    Inpos_CannotGetResultFromEkcRunning, Inpos_EkcNotRunning, Inpos_CannotCancelEkc, Inpos_NullPointer,
    Inpos_OperationNotSupport
}

public enum InposEcrState
{
    Inpos_Ecr_Idle, Inpos_Ecr_InTrainingMode, Inpos_Ecr_SlipRunning, Inpos_Ecr_CreateSlip,
    Inpos_Ecr_PrintSlip, Inpos_Ecr_CompleteSlip, Inpos_Ecr_YazarKasaCreateSlip,
    Inpos_Ecr_YazarKasaPrintSlip, Inpos_Ecr_YazarKasaCompleteSlip, Inpos_Ecr_ReportRunning,
    Inpos_Ecr_ReportPrinting, Inpos_Ecr_ReportSaving, Inpos_Ecr_GvtUploading
}

public enum InposExtErrorDetail
{
    Inpos_Ext_Error_Noerror, Inpos_Ext_Error_NotAvailable, Inpos_Ext_Error_WrText,
    Inpos_Ext_Error_WrPaymentType, Inpos_Ext_Error_WrAmount, Inpos_Ext_Error_WrDeposit,
    Inpos_Ext_Error_WrDiscountAmount, Inpos_Ext_Error_WrDiscountType, Inpos_Ext_Error_WrMalType,
    Inpos_Ext_Error_WrVatGroup, Inpos_Ext_Error_WrPrice, Inpos_Ext_Error_UnitLessQrt,
    Inpos_Ext_Error_DigitLimitErrorDeposit, Inpos_Ext_Error_NoBalance,
    Inpos_Ext_Error_DailyNumericLimitPayment, Inpos_Ext_Error_NoEJ, Inpos_Ext_Error_Unknown,
    Inpos_Ext_Error_NoPaper, Inpos_Ext_Error_GVTSendError, Inpos_Ext_Error_NumTooLong,
    Inpos_Ext_Error_NoSale, Inpos_Ext_Error_YWTooLate, Inpos_Ext_Error_BarCodeTooLong,
    Inpos_Ext_Error_RefundSubExceedsBalance, Inpos_Ext_Error_PaymentNotFound,
    Inpos_Ext_Error_ProductGroupNotExist, Inpos_Ext_Error_IncorrectGsmNumber,
    Inpos_Ext_Error_SendingSmsFailed, Inpos_Ext_Error_ReportError, Inpos_Ext_Error_SyntaxError,
    Inpos_Ext_Error_NumberOutOfRange, Inpos_Ext_Error_MalHizNotFound,
    Inpos_Ext_Error_NumberOutOfRange_KDVTable, Inpos_Ext_Error_WRTaxFreeNumber,
    Inpos_Ext_Error_PaidTooMutch, Inpos_Ext_Error_ECRBusyTryAgain, Inpos_Ext_Error_FunctionListFull,
    Inpos_Ext_Error_WRNumberOfRepetitions, Inpos_Ext_Error_SpecificatIsMissing,
    Inpos_Ext_Error_YKSlipOpen, Inpos_Ext_Error_EndOfJournal, Inpos_Ext_Error_ReportEndOfRead,
    Inpos_Ext_Error_MoveBackFailed, Inpos_Ext_Error_FpSpecific
}
