// Stand-in for the Inpos device SDK's register: the calls 002_part's PipeServer makes. It keeps the
// connection, the open receipt, its items and payments, and answers each call from that state.
using static Inpos.InposExtErrorDetail;

namespace Inpos;

public sealed record InposSlipItem(string Name, double Price, double Quantity, Unit Unit, int Department,
    int DiscountRate, double DiscountAmount)
{
    public decimal Total =>
        Math.Round((decimal)(Price * Quantity * (100 - DiscountRate) / 100 - DiscountAmount), 2);
}

public sealed record InposSlipPayment(int Type, decimal Amount, int Installments);

/// <summary>
/// One receipt; with no items it is a collection of its payments. InvoiceType is set when it closes
/// as an invoice.
/// </summary>
public sealed class InposSlip
{
    public List<InposSlipItem> Items { get; } = new();
    public List<InposSlipPayment> Payments { get; } = new();
    public decimal Total => Items.Sum(i => i.Total);
    public decimal Paid => Payments.Sum(p => p.Amount);
    public bool Closed { get; internal set; }
    public bool Cancelled { get; internal set; }
    public int? InvoiceType { get; internal set; }
    public string TcVknNo { get; internal set; }
    public string BelgeNo { get; internal set; }
}

public sealed class InposEcr
{
    public bool Connected { get; private set; }
    public string CihazSicilNo { get; private set; }
    public InposEcrState EcrState { get; private set; }
    /// <summary>
    /// Detail of the last call's answer.
    /// </summary>
    public InposExtErrorDetail ErrorDetail { get; private set; }
    /// <summary>
    /// The open receipt, or the last one closed or cancelled; null before the first StartSlip.
    /// </summary>
    public InposSlip Slip { get; private set; }

    /// <summary>
    /// A new connect drops the old connection first.
    /// </summary>
    public InposExtError Connect(uint applicationNo, string cihazSicilNo, string tcpIp, ushort port,
        uint timeout)
    {
        Connected = false;
        if (string.IsNullOrEmpty(tcpIp)) return Answer(InposExtError.Inpos_InvalidSocket);
        if (port == 0) return Answer(InposExtError.Inpos_InvalidPort);
        (Connected, CihazSicilNo) = (true, cihazSicilNo);
        return Answer(InposExtError.Inpos_Ok);
    }

    public InposExtError StartSlip()
    {
        if (!Connected) return Answer(InposExtError.Inpos_ConnectionFailed);
        if (SlipOpen) return Answer(InposExtError.Inpos_EcrNotIdle, Inpos_Ext_Error_YKSlipOpen);
        Slip = new InposSlip();
        EcrState = InposEcrState.Inpos_Ecr_SlipRunning;
        return Answer(InposExtError.Inpos_Ok);
    }

    public InposExtError AddItem(string name, double price, double quantity, Unit unit, int department,
        int discountRate, double discountAmount)
    {
        if (!SlipOpen) return Refuse(Inpos_Ext_Error_NoSale);
        if (price <= 0) return Refuse(Inpos_Ext_Error_WrPrice);
        if (quantity <= 0) return Refuse(Inpos_Ext_Error_UnitLessQrt);
        Slip.Items.Add(new InposSlipItem(name, price, quantity, unit, department, discountRate, discountAmount));
        return Answer(InposExtError.Inpos_Ok);
    }

    public InposExtError AddPayment(int type, decimal amount, int installments)
    {
        if (!SlipOpen) return Refuse(Inpos_Ext_Error_NoSale);
        if (amount <= 0) return Refuse(Inpos_Ext_Error_WrAmount);
        Slip.Payments.Add(new InposSlipPayment(type, amount, installments));
        return Answer(InposExtError.Inpos_Ok);
    }

    /// <summary>
    /// Closes the open receipt once its payments cover its total; as an invoice when invoiceType is
    /// given.
    /// </summary>
    public InposExtError CloseSlip(int? invoiceType = null, string tcVknNo = null, string belgeNo = null)
    {
        if (!SlipOpen) return Refuse(Inpos_Ext_Error_NoSale);
        if (Slip.Paid < Slip.Total) return Refuse(Inpos_Ext_Error_WrAmount);
        (Slip.InvoiceType, Slip.TcVknNo, Slip.BelgeNo, Slip.Closed) = (invoiceType, tcVknNo, belgeNo, true);
        EcrState = InposEcrState.Inpos_Ecr_Idle;
        return Answer(InposExtError.Inpos_Ok);
    }

    public InposExtError CancelSlip()
    {
        if (!SlipOpen) return Refuse(Inpos_Ext_Error_NoSale);
        Slip.Cancelled = true;
        EcrState = InposEcrState.Inpos_Ecr_Idle;
        return Answer(InposExtError.Inpos_Ok);
    }

    private bool SlipOpen => EcrState == InposEcrState.Inpos_Ecr_SlipRunning;

    private InposExtError Refuse(InposExtErrorDetail detail) =>
        Answer(InposExtError.Inpos_RequestFailed, detail);

    private InposExtError Answer(InposExtError error, InposExtErrorDetail detail = Inpos_Ext_Error_Noerror)
    {
        ErrorDetail = detail;
        return error;
    }
}
