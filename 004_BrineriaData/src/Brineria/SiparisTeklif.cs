/*
 * SiparisTeklif and SiparisTeklifHareketleri take all their members unchanged from Fatura and
 * FaturaHareketleri. The line type adds only five ascending indexes of its own.
 */
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using SqlSugar;

namespace Brineria.Data.Brineria
{
    public class SiparisTeklif : Fatura
    {

    }

    /// <summary>
    /// Each index string must match an inherited property name, so renaming one of those properties
    /// in FaturaHareketleri breaks these indexes.
    /// </summary>
    [SugarIndex("idx_siptekhar_faturanumarasi", "FaturaNumarasi", OrderByType.Asc)]
    [SugarIndex("idx_siptekhar_firmaid", "FirmaID", OrderByType.Asc)]
    [SugarIndex("idx_siptekhar_tarih", "Tarih", OrderByType.Asc)]
    [SugarIndex("idx_siptekhar_stokid", "StokID", OrderByType.Asc)]
    [SugarIndex("idx_siptekhar_cariid", "CariID", OrderByType.Asc)]
    public class SiparisTeklifHareketleri : FaturaHareketleri
    {

	}
}
