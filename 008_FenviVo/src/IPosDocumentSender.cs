using System.Collections.Generic;
using System.Threading.Tasks;
using Brineria.Data;

/// <summary>
/// Sends a sales document's lines and payments to a fiscal register (Inpos: FiscalSaleService,
/// Hugin: HuginInvoiceSubmitter) and gives the register's success flag.
/// </summary>
public interface IPosDocumentSender
{
    Task<bool> SendDocumentAsync(BelgeBilgi belge, PosTeraziTanim pos, List<KdvDepartman> kdvDepartman);
}
