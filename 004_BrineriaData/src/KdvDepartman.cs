/*
 * Table entity for a department name with an integer rate and an integer sort position.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class KdvDepartman : BaseModel, IBaseModel
    {
        private string? departman;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Departman { get => departman; set => departman = value; }
        private int oran;
        public int Oran { get => oran; set => oran = value; }
        private int sira;
        public int Sira { get => sira; set => sira = value; }
        /// <summary>
        /// Computed on each read and never stored: Departman, a separator, Oran, then a suffix. A
        /// null Departman contributes an empty string, so Oran 18 still yields the separator, 18
        /// and the suffix.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string? _Kdv => $"{Departman}{o.dw(-994012953)}{Oran}{o.dw(-994005897)}";
    }
}
