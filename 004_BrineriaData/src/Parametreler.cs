/*
 * Maps a settings row per FirmaID with an OnEk prefix, a Uzunluk, a Tur, a Dizayn text, a
 * BelgeTipi, a BelgeMi flag and a stored SonNumara counter.
 */
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using SqlSugar;

namespace Brineria.Data
{
    public class Parametreler : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 10, IsNullable = true)]
        public string OnEk { get; set; }
        public int FirmaID { get; set; }
        public int Uzunluk { get; set; }
        [SugarColumn(Length = 40, IsNullable = true)]
        public string Tur { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Dizayn { get; set; }
        public int BelgeTipi { get; set; }
        public bool BelgeMi { get; set; }
        /// <summary>
        /// The last number BelgeNoUretici handed out in this series.
        /// </summary>
        public int SonNumara { get; set; }
        /// <summary>
        /// IsIgnore means this is never stored, so a value set here is lost on reload and has to be
        /// recomputed in memory.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string Numara { get; set; }
	}
}
