/*
 * Reuses every column of FaturaHareketleri under its own entity type and adds five separate
 * non-unique ascending indexes: invoice number, firm, date, stock and customer.
 */
using SqlSugar;

namespace Brineria.Data
{
    [SugarIndex("idx_satbekhar_faturanumarasi", nameof(FaturaNumarasi), OrderByType.Asc, false)]
    [SugarIndex("idx_satbekhar_firmaid", nameof(FirmaID), OrderByType.Asc, false)]
    [SugarIndex("idx_satbekhar_tarih", nameof(Tarih), OrderByType.Asc, false)]
    [SugarIndex("idx_satbekhar_stokid", nameof(StokID), OrderByType.Asc, false)]
    [SugarIndex("idx_satbekhar_cariid", nameof(CariID), OrderByType.Asc, false)] 

    public class SatisBekletHareketleri : FaturaHareketleri
    {
        public SatisBekletHareketleri() : base()
        {
        }
    }
}
