/*
 * Holds four integer fields, Kod, Barkod, Kg and Gr, as a SqlSugar-mapped row built on BaseModel.
 */
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using SqlSugar;

namespace Brineria.Data.Brineria
{
    public class TeraziKodTanim : BaseModel, IBaseModel
    {
        public int Kod { get; set; }
        public int Barkod { get; set; }
        public int Kg { get; set; }
        public int Gr { get; set; }
        
	}
}
