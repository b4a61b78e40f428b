using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// Marks a class whose table SqlCreateScriptGenerator.SyncAllModels creates and updates.
    /// </summary>
    public interface IBaseModel
    {
    }
}

namespace Brineria.Data.Araclar
{
    /// <summary>
    /// Columns every table shares: the identity key, the record state (1 active) and the creation
    /// time. Abstract, so it gets no table of its own.
    /// </summary>
    public abstract class BaseModel : IBaseModel
    {
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int ID { get; set; }

        [SugarColumn(IsNullable = true)]
        public int? Durum { get; set; }

        [SugarColumn(IsNullable = true)]
        public DateTime? OlusturmaTarihi { get; set; } = DateTime.Now;
    }
}
