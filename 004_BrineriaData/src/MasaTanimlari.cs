/*
 * Entity with a name, a prefix and a length kept as text of up to 5 characters. None of these sets
 * IsNullable, so SqlSugar creates all three columns NOT NULL.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class MasaTanimlari : BaseModel, IBaseModel
    {
        private string? tanimi;
        [SugarColumn(Length = 50)]
        public string? MasaTanimi { get => tanimi; set => tanimi = value; }
        private string? onEk;
        [SugarColumn(Length = 20)]
        public string? OnEk { get => onEk; set => onEk = value; }
        private string? uzunluk;
        [SugarColumn(Length = 5)]
        public string? Uzunluk { get => uzunluk; set => uzunluk = value; }
        private bool durum;
        /// <summary>
        /// _Durum is not persisted, so it is false on every freshly loaded row until code sets it.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool _Durum { get => durum; set => durum = value; }
    }
}
